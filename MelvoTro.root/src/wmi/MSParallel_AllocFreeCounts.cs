/*
 * Wraps instances of the WMI class MSParallel_AllocFreeCounts from Root\WMI and exposes two
 * counters, an activity flag and an instance name. GetInstances queries the class and wraps each
 * returned ManagementObject. The properties then read and write that object by name.
 */
namespace MelvoTro.root.wmi
    {
    using System.Collections.Generic;
    using System.Management;
    using System;

    public class MSParallel_AllocFreeCounts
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
        public uint? PortAllocates
        {
            get
            {
                // Each read goes back to the wrapped ManagementObject rather than to a cached
                // field, so a value set through the setter is what the next get returns.
                return ManagementObject["PortAllocates"] as uint?;
            }
            set
            {
                // The setter changes only the local ManagementObject; the WMI provider sees
                // nothing unless a caller invokes Put on it.
                ManagementObject["PortAllocates"] = value;
            }
        }
        public uint? PortFrees
        {
            get
            {
                return ManagementObject["PortFrees"] as uint?;
            }
            set
            {
                ManagementObject["PortFrees"] = value;
            }
        }
        public MSParallel_AllocFreeCounts(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<MSParallel_AllocFreeCounts> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSParallel_AllocFreeCounts> result = new List<MSParallel_AllocFreeCounts>();
            // For computerName "." the path is \\.\Root\WMI on the local machine.
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string condition = "select * from MSParallel_AllocFreeCounts";
            if (!string.IsNullOrEmpty(filter))
                condition += " where " + filter;

            ObjectQuery q = new ObjectQuery(condition);
            var s = new ManagementObjectSearcher(scope, q);
            s.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in s.Get())
                result.Add(new MSParallel_AllocFreeCounts(wmiObj));
            return result;
        }
    }
}
