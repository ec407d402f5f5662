using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
    public class CIM_FRUPhysicalElements {
        public ManagementObject ManagementObject {
            get;
            set;
        }

        public string Component {
            get {
                return ManagementObject["Component"] as string;
            }
            set {
                ManagementObject["Component"] = value;
            }
        }

        public string FRU {
            get {
                return ManagementObject["FRU"] as string;
            }
            set {
                ManagementObject["FRU"] = value;
            }
        }

        public CIM_FRUPhysicalElements(ManagementObject obj) {
            ManagementObject = obj;
        }

        public static IList<CIM_FRUPhysicalElements> GetInstances(String computerName = ".", String filter = "", Int32 connectTimeout = 20) {
            var result = new List<CIM_FRUPhysicalElements>();
            var scopePath = @"\\" + computerName + @"\root\cimv2";
            var scope = new ManagementScope(scopePath);
            scope.Connect();
            var queryS = "select * from " + "CIM_FRUPhysicalElements";

            if (!String.IsNullOrEmpty(filter)) {
                queryS += " where " + filter;
            }

            var query = new ObjectQuery(queryS);
            var searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(hours, minutes, seconds) reads connectTimeout as minutes, so the default 20
            // becomes a 20-minute limit on the search. The Connect call above does not use it.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject instance in searcher.Get()) {
                result.Add(new CIM_FRUPhysicalElements(instance));
            }

            // When nothing matches, the result is an empty list, not null.
            return result;
        }
    }
}
