/*
 * Wraps instances of the WMI class MSFC_FibrePortHBAStatistics from Root\WMI and exposes five
 * properties read straight from the stored ManagementObject. GetInstances connects to the machine,
 * selects all instances, optionally narrowed by a WQL condition, and wraps each one. Statistics is
 * left untyped, so interpreting its structure is up to the caller.
 */
namespace MelvoTro.root.wmi
    {
    using System.Collections.Generic;
    using System.Management;
    using System;

    public class MSFC_FibrePortHBAStatistics
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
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
        public uint? HBAStatus
        {
            get
            {
                return ManagementObject["HBAStatus"] as uint?;
            }
            set
            {
                ManagementObject["HBAStatus"] = value;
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
        public object Statistics
        {
            get
            {
                // No cast is applied. The getter returns the indexer's object as is, null
                // included, and the setter accepts any object without checking its type.
                return ManagementObject["Statistics"];
            }
            set
            {
                ManagementObject["Statistics"] = value;
            }
        }
        public ulong? UniquePortId
        {
            get
            {
                // UniquePortId is read as ulong?, so a boxed value of another numeric type comes
                // back as null.
                return ManagementObject["UniquePortId"] as ulong?;
            }
            set
            {
                ManagementObject["UniquePortId"] = value;
            }
        }
        public MSFC_FibrePortHBAStatistics(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<MSFC_FibrePortHBAStatistics> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSFC_FibrePortHBAStatistics> result = new List<MSFC_FibrePortHBAStatistics>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string condition = "select * from MSFC_FibrePortHBAStatistics";
            if (!string.IsNullOrEmpty(filter))
                condition += " where " + filter;

            ObjectQuery q = new ObjectQuery(condition);
            var s = new ManagementObjectSearcher(scope, q);
            s.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in s.Get())
                result.Add(new MSFC_FibrePortHBAStatistics(wmiObj));
            // If no instance matches, the loop adds nothing and an empty list is returned, never
            // null.
            return result;
        }
    }
}
