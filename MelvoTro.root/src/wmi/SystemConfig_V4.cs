/*
 * Wraps an instance of the WMI class SystemConfig_V4 in Root\WMI, exposing Flags. GetInstances
 * connects to a machine, selects instances matching an optional condition and wraps each.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class SystemConfig_V4
    {
        public ManagementObject ManagementObject
        { get; set; }

        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public SystemConfig_V4(ManagementObject obj)
        {
            // Stores the object without copying or checking it; a null obj fails on first property
            // use.
            ManagementObject = obj;
        }

        public static IList<SystemConfig_V4> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<SystemConfig_V4>();
            // The default "." gives \\.\Root\WMI, which is the local machine.
            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string queryStr = "select * from SystemConfig_V4";
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            var query = new System.Management.ObjectQuery(queryStr);
            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // The query runs as this loop enumerates, and each object is wrapped in turn.
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new SystemConfig_V4(obj));
            }

            return instances;
        }
    }
}
