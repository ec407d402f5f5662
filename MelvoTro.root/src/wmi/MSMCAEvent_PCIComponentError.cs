/*
 * Maps the MSMCAEvent_PCIComponentError WMI class in Root\WMI onto typed C# properties. These
 * cover error severity, the PCI_COMP_INFO location and id fields, class codes, status, validation
 * bits and the raw record, each read from or written to the held ManagementObject by property
 * name. GetInstances connects to a machine, selects all instances, optionally narrowed by a WQL
 * condition, and returns one wrapper per object. Values that WMI leaves empty or types differently
 * come out as null.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSMCAEvent_PCIComponentError
    {
        /// <summary>
        /// All accessors index this field on each call. It is set by the constructor but stays
        /// writable, so assigning a different object changes what every property returns.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get
            {
                return ManagementObject["Active"] as bool?;
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }
        public uint? AdditionalErrors
        {
            get
            {
                return ManagementObject["AdditionalErrors"] as uint?;
            }
            set
            {
                ManagementObject["AdditionalErrors"] = value;
            }
        }
        public uint? Cpu
        {
            get
            {
                return ManagementObject["Cpu"] as uint?;
            }
            set
            {
                ManagementObject["Cpu"] = value;
            }
        }
        public byte? ErrorSeverity
        {
            get
            {
                // Severity is read as a single byte. A value boxed as any wider type gives null
                // instead of being narrowed.
                return ManagementObject["ErrorSeverity"] as byte?;
            }
            set
            {
                ManagementObject["ErrorSeverity"] = value;
            }
        }
        public string InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as string;
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }
        public uint? LogToEventlog
        {
            get
            {
                return ManagementObject["LogToEventlog"] as uint?;
            }
            set
            {
                ManagementObject["LogToEventlog"] = value;
            }
        }
        public ulong? PCI_COMP_ERROR_STATUS
        {
            get
            {
                // The status is a 64-bit value kept whole as ulong?; the wrapper does not split it
                // into fields.
                return ManagementObject["PCI_COMP_ERROR_STATUS"] as ulong?;
            }
            set
            {
                ManagementObject["PCI_COMP_ERROR_STATUS"] = value;
            }
        }
        public byte? PCI_COMP_INFO_BusNumber
        {
            get
            {
                // Each PCI_COMP_INFO byte property is read on its own, so any one can be null
                // while the others hold values.
                return ManagementObject["PCI_COMP_INFO_BusNumber"] as byte?;
            }
            set
            {
                ManagementObject["PCI_COMP_INFO_BusNumber"] = value;
            }
        }
        public byte? PCI_COMP_INFO_ClassCodeBaseClass
        {
            get
            {
                return ManagementObject["PCI_COMP_INFO_ClassCodeBaseClass"] as byte?;
            }
            set
            {
                ManagementObject["PCI_COMP_INFO_ClassCodeBaseClass"] = value;
            }
        }
        public byte? PCI_COMP_INFO_ClassCodeInterface
        {
            get
            {
                return ManagementObject["PCI_COMP_INFO_ClassCodeInterface"] as byte?;
            }
            set
            {
                ManagementObject["PCI_COMP_INFO_ClassCodeInterface"] = value;
            }
        }
        public byte? PCI_COMP_INFO_ClassCodeSubClass
        {
            get
            {
                return ManagementObject["PCI_COMP_INFO_ClassCodeSubClass"] as byte?;
            }
            set
            {
                ManagementObject["PCI_COMP_INFO_ClassCodeSubClass"] = value;
            }
        }
        public uint? PCI_COMP_INFO_DeviceId
        {
            get
            {
                // The as cast matches only a boxed uint, so an id stored as another integer type
                // comes back as null.
                return ManagementObject["PCI_COMP_INFO_DeviceId"] as uint?;
            }
            set
            {
                ManagementObject["PCI_COMP_INFO_DeviceId"] = value;
            }
        }
        public byte? PCI_COMP_INFO_DeviceNumber
        {
            get
            {
                return ManagementObject["PCI_COMP_INFO_DeviceNumber"] as byte?;
            }
            set
            {
                ManagementObject["PCI_COMP_INFO_DeviceNumber"] = value;
            }
        }
        public byte? PCI_COMP_INFO_FunctionNumber
        {
            get
            {
                return ManagementObject["PCI_COMP_INFO_FunctionNumber"] as byte?;
            }
            set
            {
                ManagementObject["PCI_COMP_INFO_FunctionNumber"] = value;
            }
        }
        public byte? PCI_COMP_INFO_SegmentNumber
        {
            get
            {
                return ManagementObject["PCI_COMP_INFO_SegmentNumber"] as byte?;
            }
            set
            {
                ManagementObject["PCI_COMP_INFO_SegmentNumber"] = value;
            }
        }
        public uint? PCI_COMP_INFO_VendorId
        {
            get
            {
                return ManagementObject["PCI_COMP_INFO_VendorId"] as uint?;
            }
            set
            {
                ManagementObject["PCI_COMP_INFO_VendorId"] = value;
            }
        }
        public byte?[] RawRecord
        {
            get
            {
                // The raw record is converted by CIM_VolatileStorage.ToNullableByteArray on every
                // read. The getter keeps no cached copy.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["RawRecord"]);
            }
            set
            {
                // The setter stores the given byte?[] directly on the local object, with no
                // conversion back and no write to WMI.
                ManagementObject["RawRecord"] = value;
            }
        }
        public ulong? RecordId
        {
            get
            {
                return ManagementObject["RecordId"] as ulong?;
            }
            set
            {
                ManagementObject["RecordId"] = value;
            }
        }
        public byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        public uint? Size
        {
            get
            {
                // Size is read as its own uint? and is not checked against the length of
                // RawRecord.
                return ManagementObject["Size"] as uint?;
            }
            set
            {
                ManagementObject["Size"] = value;
            }
        }
        public ulong? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as ulong?;
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        public uint? Type
        {
            get
            {
                return ManagementObject["Type"] as uint?;
            }
            set
            {
                ManagementObject["Type"] = value;
            }
        }
        public ulong? VALIDATION_BITS
        {
            get
            {
                // VALIDATION_BITS is returned as a raw ulong?, and no bit of it is tested before
                // the other properties are read.
                return ManagementObject["VALIDATION_BITS"] as ulong?;
            }
            set
            {
                ManagementObject["VALIDATION_BITS"] = value;
            }
        }
        public MSMCAEvent_PCIComponentError(ManagementObject obj)
        {
            // The constructor stores obj as given. With null, each property read or write throws
            // NullReferenceException.
            ManagementObject = obj;
        }

        
        public static IList<MSMCAEvent_PCIComponentError> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<MSMCAEvent_PCIComponentError>();

            // The path is \\ plus the machine name plus \Root\WMI. "." selects the local machine,
            // and a remote name must be reachable for Connect to succeed.
            var managementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            managementScope.Connect();
            string queryStr = "select * from MSMCAEvent_PCIComponentError";
            if (!string.IsNullOrEmpty(filter))
            {
                // The condition is appended verbatim, so "ErrorSeverity = 1" yields "select * from
                // MSMCAEvent_PCIComponentError where ErrorSeverity = 1". Invalid WQL fails once
                // the search runs.
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(managementScope, query);
            // TimeSpan(0, connectTimeout, 0) reads the parameter as minutes, so 20 allows twenty
            // minutes for the search. Connect above is unaffected.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject o in searcher.Get())
            {
                // One wrapper is added per returned object, in enumeration order. If none is
                // found, an empty list is returned.
                results.Add(new MSMCAEvent_PCIComponentError(o));
            }

            return results;
        }

    }
}
