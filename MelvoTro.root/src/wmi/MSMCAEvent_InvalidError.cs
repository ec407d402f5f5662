using System;
using System.Collections.Generic;
using System.Management; // Import the necessary namespace for WMI operations

namespace MelvoTro.root.wmi
{
    /// <summary> Provides a concrete class implementing the WMI 'MSMCAEvent_InvalidError' class. </summary>
    public class MSMCAEvent_InvalidError
    {
        /// <summary> Provides a concrete property accessing the WMI 'Active' property. </summary>
        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'AdditionalErrors' property. </summary>
        public uint? AdditionalErrors
        {
            get => ManagementObject["AdditionalErrors"] as uint?;
            set => ManagementObject["AdditionalErrors"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'Cpu' property. </summary>
        public uint? Cpu
        {
            get => ManagementObject["Cpu"] as uint?;
            set => ManagementObject["Cpu"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'ErrorSeverity' property. </summary>
        public byte? ErrorSeverity
        {
            get => ManagementObject["ErrorSeverity"] as byte?;
            set => ManagementObject["ErrorSeverity"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'InstanceName' property. </summary>
        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'LogToEventlog' property. </summary>
        public uint? LogToEventlog
        {
            get => ManagementObject["LogToEventlog"] as uint?;
            set => ManagementObject["LogToEventlog"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'RawRecord' property. </summary>
        public byte?[] RawRecord
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["RawRecord"]);
            set => ManagementObject["RawRecord"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'RecordId' property. </summary>
        public ulong? RecordId
        {
            get => ManagementObject["RecordId"] as ulong?;
            set => ManagementObject["RecordId"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'SECURITY_DESCRIPTOR' property. </summary>
        public byte?[] SECURITY_DESCRIPTOR
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            set => ManagementObject["SECURITY_DESCRIPTOR"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'Size' property. </summary>
        public uint? Size
        {
            get => ManagementObject["Size"] as uint?;
            set => ManagementObject["Size"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'TIME_CREATED' property. </summary>
        public ulong? TIME_CREATED
        {
            get => ManagementObject["TIME_CREATED"] as ulong?;
            set => ManagementObject["TIME_CREATED"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'Type' property. </summary>
        public uint? Type
        {
            get => ManagementObject["Type"] as uint?;
            set => ManagementObject["Type"] = value;
        }

        public MSMCAEvent_InvalidError(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public ManagementObject ManagementObject { get; set; }

        /// <summary> Retrieves the instances of the WMI 'MSMCAEvent_InvalidError' class. </summary>
        public static IList<MSMCAEvent_InvalidError> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<MSMCAEvent_InvalidError>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string queryText = "select * from MSMCAEvent_InvalidError";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject result in searcher.Get())
            {
                instances.Add(new MSMCAEvent_InvalidError(result));
            }
            return instances;
        }
    }
}
