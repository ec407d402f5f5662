/*
 * Wraps an instance of the WMI class Registry_V1 in Root\WMI, exposing its Flags value.
 * GetInstances queries a machine for every matching instance and wraps each one.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Registry_V1
    {
        public ManagementObject ManagementObject
        { get; set; }

        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            // The setter only changes the wrapped object in memory; this class never sends the
            // change back.
            set { ManagementObject["Flags"] = value; }
        }

        public Registry_V1(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Registry_V1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Registry_V1>();
            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string queryStr = "select * from Registry_V1";
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            var query = new System.Management.ObjectQuery(queryStr);
            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // This is set after Connect has already run, so it limits the query only. The count is
            // in minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new Registry_V1(obj));
            }

            return instances;
        }
    }
}
