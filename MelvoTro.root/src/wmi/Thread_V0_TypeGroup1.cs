/*
 * Wraps an instance of the WMI class Thread_V0_TypeGroup1 in Root\WMI, exposing its flags, process
 * id and TThreadId. GetInstances builds the namespace path from a machine name, runs a WQL select
 * with an optional condition, and returns every result wrapped.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Thread_V0_TypeGroup1
    {
        public ManagementObject ManagementObject
        { get; set; }

        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? ProcessId
        {
            get { return ManagementObject["ProcessId"] as uint?; }
            set { ManagementObject["ProcessId"] = value; }
        }

        public uint? TThreadId
        {
            // Read under the key TThreadId exactly as written, and null when the value is empty or
            // of another type.
            get { return ManagementObject["TThreadId"] as uint?; }
            set { ManagementObject["TThreadId"] = value; }
        }

        public Thread_V0_TypeGroup1(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Thread_V0_TypeGroup1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Thread_V0_TypeGroup1>();
            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string queryStr = "select * from Thread_V0_TypeGroup1";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, "ProcessId = 4" gives "select * from Thread_V0_TypeGroup1 where
                // ProcessId = 4".
                queryStr += " where " + filter;
            }
            var query = new System.Management.ObjectQuery(queryStr);
            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // The count is in minutes, so the default is a 20-minute limit.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new Thread_V0_TypeGroup1(obj));
            }

            return instances;
        }
    }
}
