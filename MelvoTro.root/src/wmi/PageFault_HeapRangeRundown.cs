/*
 * Wraps instances of the WMI class PageFault_HeapRangeRundown from Root\WMI and maps six UInt32
 * properties onto the held ManagementObject by name. GetInstances connects to the chosen machine,
 * runs a select with an optional where clause, and wraps each result. The searcher and the result
 * collection are disposed once every object has been wrapped.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{

    public class PageFault_HeapRangeRundown
    {
        /// <summary>
        /// All six properties go through this object's indexer. If it is null, every property
        /// access throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public UInt32? Flags
        {
            // Each getter uses an as cast to UInt32?, so a missing value or one boxed as another
            // type comes back as null.
            get { return ManagementObject["Flags"] as UInt32?; }
            set { ManagementObject["Flags"] = value; }
        }

        public UInt32? HeapHandle
        {
            get { return ManagementObject["HeapHandle"] as UInt32?; }
            set { ManagementObject["HeapHandle"] = value; }
        }

        public UInt32? HRFlags
        {
            get { return ManagementObject["HRFlags"] as UInt32?; }
            set { ManagementObject["HRFlags"] = value; }
        }

        public UInt32? HRPid
        {
            get { return ManagementObject["HRPid"] as UInt32?; }
            set { ManagementObject["HRPid"] = value; }
        }

        public UInt32? HRRangeCount
        {
            get { return ManagementObject["HRRangeCount"] as UInt32?; }
            set { ManagementObject["HRRangeCount"] = value; }
        }

        public UInt32? Reserved
        {
            get { return ManagementObject["Reserved"] as UInt32?; }
            set { ManagementObject["Reserved"] = value; }
        }

        public PageFault_HeapRangeRundown(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// The filter is inserted verbatim after where, and null or empty skips it: "HRPid = 4"
        /// yields "select * from PageFault_HeapRangeRundown where HRPid = 4".
        /// </summary>
        public static IList<PageFault_HeapRangeRundown> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<PageFault_HeapRangeRundown>();

            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var wmiObject = "select * from PageFault_HeapRangeRundown";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiObject += $" where {filter}";
            }
            var query = new ObjectQuery(wmiObject);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // The timeout is connectTimeout minutes, so the default is 20 minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // Disposing the collection ends the enumeration's use of WMI resources; the
                // wrappers built inside the loop are already in instances.
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject managementObject in results)
                    {
                        instances.Add(new PageFault_HeapRangeRundown(managementObject));
                    }
                }
            }

            return instances;
        }
    }
}
