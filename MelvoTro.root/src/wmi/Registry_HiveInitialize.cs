/*
 * Wraps instances of the WMI class Registry_HiveInitialize from Root\WMI. It maps FileName as a
 * string and five UInt32 properties onto the held ManagementObject by name. GetInstances connects
 * to the given machine, builds a select with an optional filter, and returns one wrapper per
 * result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{

    public class Registry_HiveInitialize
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

        public UInt32? OperationType
        {
            get { return ManagementObject["OperationType"] as UInt32?; }
            set { ManagementObject["OperationType"] = value; }
        }

        /// <summary>
        /// As with every UInt32? getter here, a value that is missing or boxed as another type
        /// reads as null.
        /// </summary>
        public UInt32? PoolTag
        {
            get { return ManagementObject["PoolTag"] as UInt32?; }
            set { ManagementObject["PoolTag"] = value; }
        }

        /// <summary>
        /// Size is read as UInt32 in this class.
        /// </summary>
        public UInt32? Size
        {
            get { return ManagementObject["Size"] as UInt32?; }
            set { ManagementObject["Size"] = value; }
        }

        public Registry_HiveInitialize(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Filter text is appended after where as given, so "Size &gt; 0" yields "select * from
        /// Registry_HiveInitialize where Size &gt; 0". Null or empty omits it.
        /// </summary>
        public static IList<Registry_HiveInitialize> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Registry_HiveInitialize>();

            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connect runs first, and any connection failure is thrown from here.
            scope.Connect();

            var wmiObject = "select * from Registry_HiveInitialize";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiObject += $" where {filter}";
            }
            var query = new ObjectQuery(wmiObject);
            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout is minutes, giving a 20-minute default.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject managementObject in searcher.Get())
            {
                instances.Add(new Registry_HiveInitialize(managementObject));
            }

            return instances;
        }
    }
}
