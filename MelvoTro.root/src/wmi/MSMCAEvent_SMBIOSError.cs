using System;
using System.Collections.Generic;
using System.Management; // Import the necessary namespace for WMI operations

namespace MelvoTro.root.wmi
{
    /// <summary> Provides a concrete class implementing the WMI 'MSMCAEvent_SMBIOSError' class. </summary>
    public class MSMCAEvent_SMBIOSError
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

        /// <summary> Provides a concrete property accessing the WMI 'SMBIOS_EVENT_TYPE' property. </summary>
        public byte? SMBIOS_EVENT_TYPE
        {
            get => ManagementObject["SMBIOS_EVENT_TYPE"] as byte?;
            set => ManagementObject["SMBIOS_EVENT_TYPE"] = value;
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

        /// <summary> Provides a concrete property accessing the WMI 'VALIDATION_BITS' property. </summary>
        public ulong? VALIDATION_BITS
        {
            get => ManagementObject["VALIDATION_BITS"] as ulong?;
            set => ManagementObject["VALIDATION_BITS"] = value;
        }

        public MSMCAEvent_SMBIOSError(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public ManagementObject ManagementObject { get; set; }

        /// <summary> Retrieves the instances of the WMI 'MSMCAEvent_SMBIOSError' class. </summary>
        public static IList<MSMCAEvent_SMBIOSError> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<MSMCAEvent_SMBIOSError>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string queryText = "select * from MSMCAEvent_SMBIOSError";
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
                        instances.Add(new MSMCAEvent_SMBIOSError(result));
                    }
                }
            }
            return instances;
        }
    }
}
