/*
 * Wraps instances of the WMI class Registry_HiveRundown from Root\WMI. It maps two strings, two
 * UInt32 values and a UInt64 Size onto the held ManagementObject by name. GetInstances connects to
 * the given machine, runs a select with an optional filter, and wraps each result in a list.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{

    public class Registry_HiveRundown
    {
        public ManagementObject ManagementObject { get; set; }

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

        public string LinkPath
        {
            get { return ManagementObject["LinkPath"] as string; }
            set { ManagementObject["LinkPath"] = value; }
        }

        public UInt32? LoadedKeyCount
        {
            get { return ManagementObject["LoadedKeyCount"] as UInt32?; }
            set { ManagementObject["LoadedKeyCount"] = value; }
        }


        /// <summary>
        /// Size is read as UInt64? here, whereas Registry_HiveInitialize reads Size as UInt32?. A
        /// value boxed as UInt32 would therefore read as null in this class.
        /// </summary>
        public UInt64? Size
        {
            get { return ManagementObject["Size"] as UInt64?; }
            set { ManagementObject["Size"] = value; }
        }

        public Registry_HiveRundown(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Null or empty filter gives a bare select. Otherwise "LoadedKeyCount &gt; 0" becomes
        /// "select * from Registry_HiveRundown where LoadedKeyCount &gt; 0".
        /// </summary>
        public static IList<Registry_HiveRundown> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Registry_HiveRundown>();

            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // The scope must connect before the searcher uses it; a failure is thrown here.
            scope.Connect();

            var wmiObject = "select * from Registry_HiveRundown";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiObject += $" where {filter}";
            }
            var query = new ObjectQuery(wmiObject);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The middle TimeSpan argument makes connectTimeout a count of minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject managementObject in searcher.Get())
            {
                instances.Add(new Registry_HiveRundown(managementObject));
            }

            return instances;
        }
    }
}
