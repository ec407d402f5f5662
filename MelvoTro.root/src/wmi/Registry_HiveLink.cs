/*
 * Wraps instances of the WMI class Registry_HiveLink from Root\WMI and exposes Flags, Hive and
 * Path through the held ManagementObject. GetInstances connects to the chosen machine, runs a
 * select with an optional where clause, and wraps each returned object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{

    public class Registry_HiveLink
    {
        public ManagementObject ManagementObject { get; set; }

        public UInt32? Flags
        {
            get { return ManagementObject["Flags"] as UInt32?; }
            set { ManagementObject["Flags"] = value; }
        }

        public UInt32? Hive
        {
            get { return ManagementObject["Hive"] as UInt32?; }
            set { ManagementObject["Hive"] = value; }
        }

        /// <summary>
        /// Path reads through as string, so a null or non-string value yields null.
        /// </summary>
        public string Path
        {
            get { return ManagementObject["Path"] as string; }
            set { ManagementObject["Path"] = value; }
        }

        public Registry_HiveLink(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// A null or empty filter selects all instances. Any other value is appended verbatim after
        /// where.
        /// </summary>
        public static IList<Registry_HiveLink> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Registry_HiveLink>();

            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var wmiObject = "select * from Registry_HiveLink";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiObject += $" where {filter}";
            }
            var query = new ObjectQuery(wmiObject);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The timeout is connectTimeout minutes; the default 20 is twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject managementObject in searcher.Get())
            {
                instances.Add(new Registry_HiveLink(managementObject));
            }

            return instances;
        }
    }
}
