using System;
using System.Collections.Generic;
using System.Management; // Import the necessary namespace for WMI operations

namespace MelvoTro.root.wmi
{
    /// <summary> Provides a concrete class implementing the WMI 'MSNdis_StatusLinkState' class. </summary>
    public class MSNdis_StatusLinkState
    {
        /// <summary> Provides a concrete property accessing the WMI 'Active' property. </summary>
        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'InstanceName' property. </summary>
        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'NdisLinkStateStatusIndication' property. </summary>
        public byte?[] NdisLinkStateStatusIndication
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["NdisLinkStateStatusIndication"]);
            set => ManagementObject["NdisLinkStateStatusIndication"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'NumberElements' property. </summary>
        public uint? NumberElements
        {
            get => ManagementObject["NumberElements"] as uint?;
            set => ManagementObject["NumberElements"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'SECURITY_DESCRIPTOR' property. </summary>
        public byte?[] SECURITY_DESCRIPTOR
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            set => ManagementObject["SECURITY_DESCRIPTOR"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'TIME_CREATED' property. </summary>
        public ulong? TIME_CREATED
        {
            get => ManagementObject["TIME_CREATED"] as ulong?;
            set => ManagementObject["TIME_CREATED"] = value;
        }

        public MSNdis_StatusLinkState(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public ManagementObject ManagementObject { get; set; }

        /// <summary> Retrieves the instances of the WMI 'MSNdis_StatusLinkState' class. </summary>
        public static IList<MSNdis_StatusLinkState> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<MSNdis_StatusLinkState>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string queryText = "select * from MSNdis_StatusLinkState";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject result in searcher.Get())
            {
                instances.Add(new MSNdis_StatusLinkState(result));
            }
            return instances;
        }
    }
}
