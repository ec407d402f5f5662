/*
 * Wraps instances of the WMI class Registry_ChangeNotification from Root\WMI. It maps three UInt32
 * and three byte properties onto the held ManagementObject by name. GetInstances connects to the
 * chosen machine, runs a select with an optional where clause, and returns one wrapper per result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{

    public class Registry_ChangeNotification
    {
        public ManagementObject ManagementObject { get; set; }

        public UInt32? Flags
        {
            get { return ManagementObject["Flags"] as UInt32?; }
            set { ManagementObject["Flags"] = value; }
        }

        public UInt32? KeyHandle
        {
            get { return ManagementObject["KeyHandle"] as UInt32?; }
            set { ManagementObject["KeyHandle"] = value; }
        }

        public UInt32? Notification
        {
            get { return ManagementObject["Notification"] as UInt32?; }
            set { ManagementObject["Notification"] = value; }
        }

        /// <summary>
        /// Primary, Type and WatchSubtree are read with as byte?, so any stored value that is not a
        /// boxed byte comes back as null instead of being converted.
        /// </summary>
        public byte? Primary
        {
            get { return ManagementObject["Primary"] as byte?; }
            set { ManagementObject["Primary"] = value; }
        }

        public byte? Type
        {
            get { return ManagementObject["Type"] as byte?; }
            set { ManagementObject["Type"] = value; }
        }

        public byte? WatchSubtree
        {
            get { return ManagementObject["WatchSubtree"] as byte?; }
            set { ManagementObject["WatchSubtree"] = value; }
        }

        public Registry_ChangeNotification(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// An empty or null filter selects every instance. Any other text follows where verbatim,
        /// for example "KeyHandle = 10".
        /// </summary>
        public static IList<Registry_ChangeNotification> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Registry_ChangeNotification>();

            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var wmiObject = "select * from Registry_ChangeNotification";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiObject += $" where {filter}";
            }
            var query = new ObjectQuery(wmiObject);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The timeout is connectTimeout minutes, not seconds.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Each result is wrapped as it is enumerated, so the list keeps the order in which the
            // searcher returns objects.
            foreach (ManagementObject managementObject in searcher.Get())
            {
                instances.Add(new Registry_ChangeNotification(managementObject));
            }

            return instances;
        }
    }
}
