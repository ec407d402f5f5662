/*
 * Wraps instances of the WMI class PageFault from Root\WMI and exposes their Flags value.
 * GetInstances queries the chosen machine and wraps each result. Unlike some sibling wrappers, it
 * disposes the searcher and the result collection once the results have been wrapped.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{

    public class PageFault
    {
        public ManagementObject ManagementObject { get; set; }

        public UInt32? Flags
        {
            get { return ManagementObject["Flags"] as UInt32?; }
            set { ManagementObject["Flags"] = value; }
        }

        public PageFault(ManagementObject obj) { ManagementObject = obj; }

        public static IList<PageFault> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<PageFault>();

            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var wmiObject = "select * from PageFault";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiObject += $" where {filter}";
            }
            var query = new ObjectQuery(wmiObject);
            // The using blocks dispose the searcher and the collection when the loop finishes or
            // throws. Only the wrapped ManagementObjects leave the method, inside the returned
            // list.
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // A value of 20 becomes 20 minutes, since connectTimeout is the minutes argument.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    foreach (ManagementObject managementObject in results)
                    {
                        instances.Add(new PageFault(managementObject));
                    }
                }
            }

            return instances;
        }
    }
}
