/*
 * Wraps instances of the WMI class Registry_HiveDestroy from Root\WMI, mapping two string
 * properties and two UInt32 properties onto the held ManagementObject. GetInstances connects to
 * the chosen machine, runs a select with an optional where clause, and wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{

    public class Registry_HiveDestroy
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The as string cast gives null when the value is absent or not a string; it never throws
        /// here.
        /// </summary>
        public string FileName
        {
            get { return ManagementObject["FileName"] as string; }
            set { ManagementObject["FileName"] = value; }
        }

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

        public string Path
        {
            get { return ManagementObject["Path"] as string; }
            set { ManagementObject["Path"] = value; }
        }

        public Registry_HiveDestroy(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// A null or empty filter skips the where clause. Any other filter is appended as given,
        /// for example "Hive = 3".
        /// </summary>
        public static IList<Registry_HiveDestroy> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Registry_HiveDestroy>();

            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var wmiObject = "select * from Registry_HiveDestroy";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiObject += $" where {filter}";
            }
            var query = new ObjectQuery(wmiObject);
            var searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(0, connectTimeout, 0) sets minutes, so 20 means twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject managementObject in searcher.Get())
            {
                instances.Add(new Registry_HiveDestroy(managementObject));
            }

            return instances;
        }
    }
}
