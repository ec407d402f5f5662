/*
 * Runs "select * from HeapTrace" in Root\WMI on the given machine, optionally filtered, and wraps
 * each returned ManagementObject. No typed accessors exist, so values are read through
 * ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class HeapTrace
    {
        public ManagementObject ManagementObject { get; set; }

        public HeapTrace(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<HeapTrace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<HeapTrace>();

            var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
            scope.Connect();

            string wql = "select * from HeapTrace";

            if (!string.IsNullOrEmpty(filter))
            {
                wql = $"{wql} where {filter}";
            }

            var objectQuery = new ObjectQuery(wql);
            var objectSearcher = new ManagementObjectSearcher(scope, objectQuery);
            // The timeout is in minutes and covers the search only, since Connect has already run
            // by this point.
            objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mObj in objectSearcher.Get())
            {
                instances.Add(new HeapTrace(mObj));
            }

            return instances;
        }
    }
}
