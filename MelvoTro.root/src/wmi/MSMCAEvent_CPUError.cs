using System;
using System.Collections.Generic;
using System.Management; // Import the necessary namespace for WMI operations

namespace MelvoTro.root.wmi
{
    /// <summary> Provides a concrete class implementing the WMI 'MSMCAEvent_CPUError' class. </summary>
    public class MSMCAEvent_CPUError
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

        /// <summary> Provides a concrete property accessing the WMI 'BusSev' property. </summary>
        public uint? BusSev
        {
            get => ManagementObject["BusSev"] as uint?;
            set => ManagementObject["BusSev"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'BusType' property. </summary>
        public uint? BusType
        {
            get => ManagementObject["BusType"] as uint?;
            set => ManagementObject["BusType"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'CacheMesi' property. </summary>
        public uint? CacheMesi
        {
            get => ManagementObject["CacheMesi"] as uint?;
            set => ManagementObject["CacheMesi"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'CacheOp' property. </summary>
        public uint? CacheOp
        {
            get => ManagementObject["CacheOp"] as uint?;
            set => ManagementObject["CacheOp"] = value;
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

        /// <summary> Provides a concrete property accessing the WMI 'Level' property. </summary>
        public uint? Level
        {
            get => ManagementObject["Level"] as uint?;
            set => ManagementObject["Level"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'LogToEventlog' property. </summary>
        public uint? LogToEventlog
        {
            get => ManagementObject["LogToEventlog"] as uint?;
            set => ManagementObject["LogToEventlog"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'MajorErrorType' property. </summary>
        public uint? MajorErrorType
        {
            get => ManagementObject["MajorErrorType"] as uint?;
            set => ManagementObject["MajorErrorType"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'MSArrayId' property. </summary>
        public uint? MSArrayId
        {
            get => ManagementObject["MSArrayId"] as uint?;
            set => ManagementObject["MSArrayId"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'MSIndex' property. </summary>
        public uint? MSIndex
        {
            get => ManagementObject["MSIndex"] as uint?;
            set => ManagementObject["MSIndex"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'MSOp' property. </summary>
        public uint? MSOp
        {
            get => ManagementObject["MSOp"] as uint?;
            set => ManagementObject["MSOp"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'MSSid' property. </summary>
        public uint? MSSid
        {
            get => ManagementObject["MSSid"] as uint?;
            set => ManagementObject["MSSid"] = value;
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

        /// <summary> Provides a concrete property accessing the WMI 'RegFileId' property. </summary>
        public uint? RegFileId
        {
            get => ManagementObject["RegFileId"] as uint?;
            set => ManagementObject["RegFileId"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'RegFileOp' property. </summary>
        public uint? RegFileOp
        {
            get => ManagementObject["RegFileOp"] as uint?;
            set => ManagementObject["RegFileOp"] = value;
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

        /// <summary> Provides a concrete property accessing the WMI 'TLBOp' property. </summary>
        public uint? TLBOp
        {
            get => ManagementObject["TLBOp"] as uint?;
            set => ManagementObject["TLBOp"] = value;
        }

        /// <summary> Provides a concrete property accessing the WMI 'Type' property. </summary>
        public uint? Type
        {
            get => ManagementObject["Type"] as uint?;
            set => ManagementObject["Type"] = value;
        }

        public MSMCAEvent_CPUError(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public ManagementObject ManagementObject { get; set; }

        /// <summary> Retrieves the instances of the WMI 'MSMCAEvent_CPUError' class. </summary>
        public static IList<MSMCAEvent_CPUError> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<MSMCAEvent_CPUError>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string queryText = "select * from MSMCAEvent_CPUError";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject result in searcher.Get())
            {
                instances.Add(new MSMCAEvent_CPUError(result));
            }
            return instances;
        }
    }
}
