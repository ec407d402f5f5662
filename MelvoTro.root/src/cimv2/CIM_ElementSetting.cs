using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
    public class CIM_ElementSetting {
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

        public CIM_ElementSetting(ManagementObject obj) {
            ManagementObject = obj;
        }

        public static IList<CIM_ElementSetting> GetInstances(String computerName = ".", String filter = "", Int32 connectTimeout = 20) {
            var result = new List<CIM_ElementSetting>();
            // A computerName of "." targets the local machine. Any other value is inserted
            // verbatim between the backslashes, so "srv1" gives \\srv1\root\cimv2.
            var scopePath = @"\\" + computerName + @"\root\cimv2";
            var scope = new ManagementScope(scopePath);
            scope.Connect();
            var queryS = "select * from " + "CIM_ElementSetting";

            // A null or empty filter leaves the query unfiltered. Any other text is appended raw
            // after where, so it must be a valid WQL condition, for example Element IS NOT NULL.
            if (!String.IsNullOrEmpty(filter)) {
                queryS += " where " + filter;
            }

            var query = new ObjectQuery(queryS);
            using (var searcher = new ManagementObjectSearcher(scope, query)) {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var collection = searcher.Get()) {
                    foreach (ManagementObject instance in collection) {
                        result.Add(new CIM_ElementSetting(instance));
                    }
                }
            }

            return result;
        }
    }
}
