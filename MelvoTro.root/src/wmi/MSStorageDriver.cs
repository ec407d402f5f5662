/*
 * Wraps MSStorageDriver objects from root\WMI. The class has no typed properties, so callers read
 * values through ManagementObject. GetInstances returns one wrapper for each object the query
 * yields.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class MSStorageDriver {
        public MSStorageDriver(ManagementObject obj) {
            ManagementObject = obj;
        }

        public ManagementObject ManagementObject { get; set; }

        public static IList<MSStorageDriver> GetInstances(string computerName = ".", string filter = "",
                                                          int connectTimeout = 20) {
            var coll = new List<MSStorageDriver>();
            var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
            scope.Connect();

            var query = "select * from MSStorageDriver";
            if (!string.IsNullOrEmpty(filter)) {
                // The filter text follows " where " unchanged, so it must be a complete WQL
                // condition. A null or empty filter selects every instance.
                query += " where " + filter;
            }

            var q = new ObjectQuery(query);

            var searcher = new ManagementObjectSearcher(scope, q);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get()) {
                coll.Add(new MSStorageDriver(mObj));
            }

            return coll;
        }
    }
}
