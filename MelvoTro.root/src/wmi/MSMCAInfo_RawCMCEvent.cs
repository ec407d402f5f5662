using System;
using System.Collections.Generic;
using System.Management; // Import the necessary namespace for WMI operations

namespace MelvoTro.root.wmi
{
    /// <summary> Provides a concrete class implementing the WMI 'MSMCAInfo_RawCMCEvent' class. </summary>
    public class MSMCAInfo_RawCMCEvent
    {
        /// <summary> Provides a concrete property accessing the WMI 'Active' property. </summary>
        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'Count' property. </summary>
        public uint? Count
        {
            get => ManagementObject["Count"] as uint?;
            set => ManagementObject["Count"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'InstanceName' property. </summary>
        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'Records' property. </summary>
        public object[] Records
        {
            get => ManagementObject["Records"] as object[];
            set => ManagementObject["Records"] = value;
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

        public MSMCAInfo_RawCMCEvent(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public ManagementObject ManagementObject { get; set; }

        /// <summary> Retrieves the instances of the WMI 'MSMCAInfo_RawCMCEvent' class. </summary>
        public static IList<MSMCAInfo_RawCMCEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<MSMCAInfo_RawCMCEvent>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string queryText = "select * from MSMCAInfo_RawCMCEvent";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject result in results)
                    {
                        instances.Add(new MSMCAInfo_RawCMCEvent(result));
                    }
                }
            }
            return instances;
        }
    }
}
