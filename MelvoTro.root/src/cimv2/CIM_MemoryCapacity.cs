namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections.Generic;
    using System.ComponentModel.Design.Serialization;
    using System.Linq;
    // Summary:
    //     The CIM_MemoryCapacity class represents information about installed memory capacity for a CIM_Memory object.
    public class CIM_MemoryCapacity
    {
        // property.declaration from property.generic
        public System.Management.ManagementObject ManagementObject { get; set; }

        // property.declaration from property.string
        /// <summary>The Caption property is a short textual description (one-line string) of the object.</summary>
        public string Caption
        {
            get
            {
                return ManagementObject["Caption"] as string;
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }

        // property.declaration from property.string
        /// <summary>The Description property provides a textual description of the object.</summary>
        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>The MaximumMemoryCapacity property defines the maximum memory capacity associated with the memory.</summary>
        public System.Nullable<ulong> MaximumMemoryCapacity
        {
            get
            {
                return ManagementObject["MaximumMemoryCapacity"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["MaximumMemoryCapacity"] = value;
            }
        }

        // property.declaration from property.uint
        /// <summary>The MemoryType property defines the type of memory managed by the associated memory.

        /// 

        /// Valid values are:

        /// 2 (1h) - Unknown

        /// 3 (2h) - Other

        /// 5 (4h) - DRAM

        /// 7 (6h) - SRAM

        /// 8 (7h) - Flash

        /// 11 (0Ah) - EPROM

        /// 12 (0Bh) - EEPROM

        /// 15 (0Fh) - NVRAM

        /// 17 (011h) - Rambus RDRAM

        /// 18 (012h) - Direct Rambus RDRAM

        /// 19 (013h) - Synchronous DRAM

        /// 20 (014h) - DDR SDRAM

        /// 21 (015h) - DDR II

        /// 22 (016h) - DDR2 FB DIMM

        /// 24 (018h) - DDR3

        /// 25 (019h - FBD2

        /// </summary>
        public System.Nullable<uint> MemoryType
        {
            get
            {
                return (System.Nullable<uint>)(ManagementObject["MemoryType"] as System.Nullable<ushort>);
            }
            set
            {
                ManagementObject["MemoryType"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>The MinimumMemoryCapacity property defines the minimum memory capacity associated with the memory.</summary>
        public System.Nullable<ulong> MinimumMemoryCapacity
        {
            get
            {
                return ManagementObject["MinimumMemoryCapacity"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["MinimumMemoryCapacity"] = value;
            }
        }

        // property.declaration from property.string
        /// <summary>The Name property defines the label by which the object is known. For example, if the managed element was instantiated by using the 'Win32_LogicalDisk' class, this property would contain the drive letter of the disk. An SNMP agent would not provide a value for this property, but would instead provide a value for the CIM_StorageExtent.ElementID property.  Because objects can have various labels, the use of the Name property should be viewed in the context of the inheritance hierarchy of the object. For example, although the instances of multiple CIM classes will have drive letter assigned to them, only Win32_LogicalDisk.DeviceID contains the drive letter. Therefore, for clarity, class properties should be referenced along with a class name and this notation is the preferred method for building object paths. That is Win32_LogicalDisk.DeviceID = "C:" is the appropriate notation to refer to the logical disk object with the drive letter C:.</summary>
        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }

        // Constructor.declaration
        public CIM_MemoryCapacity(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Enumerates all the instances of the WMI class.declaration
        public static IList<CIM_MemoryCapacity> GetInstances( string computerName  = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<CIM_MemoryCapacity>();

            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();

            var queryString = @"select * from CIM_MemoryCapacity";
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var queryObject = new ObjectQuery(queryString);

            using (var searcher = new ManagementObjectSearcher(managementScope, queryObject))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject obj in results)
                    {
                        instances.Add(new CIM_MemoryCapacity(obj));
                    }
                }
            }

            return instances;
        }
    }
}
