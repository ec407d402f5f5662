namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections.Generic;
    using System.ComponentModel.Design.Serialization;
    using System.Linq;
    // Summary:
    //     The CIM_PhysicalCapacity class represents price and limit information associated with a physical device. The limit specifies the minimum and maximum supported values associated with a component. While the MinimumIncreasableUnits are the minimum limits, the MaximumIncreasableUnits are the maximum limits. The price specifies a cost associated with the item.
    public class CIM_PhysicalCapacity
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
        public CIM_PhysicalCapacity(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Enumerates all the instances of the WMI class.declaration
        public static IList<CIM_PhysicalCapacity> GetInstances( string computerName  = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<CIM_PhysicalCapacity>();

            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();

            var queryString = @"select * from CIM_PhysicalCapacity";
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var queryObject = new ObjectQuery(queryString);

            var searcher = new ManagementObjectSearcher(managementScope, queryObject);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                instances.Add(new CIM_PhysicalCapacity(obj));
            }

            return instances;
        }
    }
}
