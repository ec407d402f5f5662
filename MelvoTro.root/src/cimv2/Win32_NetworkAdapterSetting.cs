using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
    public class Win32_NetworkAdapterSetting {
        public ManagementObject ManagementObject {
            get;
            set;
        }

        public string Element {
            get {
                return ManagementObject["Element"] as string;
            }
            set {
                ManagementObject["Element"] = value;
            }
        }

        public string Setting {
            get {
                return ManagementObject["Setting"] as string;
            }
            set {
                ManagementObject["Setting"] = value;
            }
        }

        public Win32_NetworkAdapterSetting(ManagementObject obj) {
            ManagementObject = obj;
        }

        public static IList<Win32_NetworkAdapterSetting> GetInstances(String computerName = ".", String filter = "", Int32 connectTimeout = 20) {
            var result = new List<Win32_NetworkAdapterSetting>();
            var scopePath = @"\\" + computerName + @"\root\cimv2";
            var scope = new ManagementScope(scopePath);
            // Connect is called explicitly so that a failure to reach the namespace surfaces here,
            // before the query is built.
            scope.Connect();
            var queryS = "select * from " + "Win32_NetworkAdapterSetting";

            if (!String.IsNullOrEmpty(filter)) {
                queryS += " where " + filter;
            }

            var query = new ObjectQuery(queryS);
            using (var searcher = new ManagementObjectSearcher(scope, query)) {
                // This is a minutes value: the default 20 gives TimeSpan(0, 20, 0).
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // Get runs the query. Enumerating it inside the using blocks means all instances
                // are wrapped before disposal.
                using (var collection = searcher.Get()) {
                    foreach (ManagementObject instance in collection) {
                        result.Add(new Win32_NetworkAdapterSetting(instance));
                    }
                }
            }

            return result;
        }
    }
}
