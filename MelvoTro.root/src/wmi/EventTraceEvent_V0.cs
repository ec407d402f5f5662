/*
 * Wraps instances of the WMI class EventTraceEvent_V0 from the Root\WMI namespace and exposes
 * their Flags value through the held ManagementObject. GetInstances connects to the chosen
 * machine, runs a WQL select, and wraps each result in a new instance.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{

    public class EventTraceEvent_V0
    {
        public ManagementObject ManagementObject { get; set; }

        public UInt32? Flags
        {
            // The as cast returns null, rather than throwing, when the property is null or holds
            // anything other than a boxed UInt32.
            get { return ManagementObject["Flags"] as UInt32?; }
            set { ManagementObject["Flags"] = value; }
        }

        public EventTraceEvent_V0(ManagementObject obj) { ManagementObject = obj; }

        public static IList<EventTraceEvent_V0> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<EventTraceEvent_V0>();

            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var wmiObject = "select * from EventTraceEvent_V0";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiObject += $" where {filter}";
            }
            var query = new ObjectQuery(wmiObject);
            var searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the default 20
            // gives the query a 20-minute limit; Connect above does not use this value.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject managementObject in searcher.Get())
            {
                instances.Add(new EventTraceEvent_V0(managementObject));
            }

            return instances;
        }
    }
}
