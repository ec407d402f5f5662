using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
    public class CIM_ParticipatesInSet {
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

        public string Set {
            get {
                return ManagementObject["Set"] as string;
            }
            set {
                ManagementObject["Set"] = value;
            }
        }

        /// <summary>
        /// Every property reads and writes through this object. Replacing ManagementObject later
        /// redirects all of them.
        /// </summary>
        public CIM_ParticipatesInSet(ManagementObject obj) {
            ManagementObject = obj;
        }

        public static IList<CIM_ParticipatesInSet> GetInstances(String computerName = ".", String filter = "", Int32 connectTimeout = 20) {
            var result = new List<CIM_ParticipatesInSet>();
            var scopePath = @"\\" + computerName + @"\root\cimv2";
            var scope = new ManagementScope(scopePath);
            scope.Connect();
            var queryS = "select * from " + "CIM_ParticipatesInSet";

            if (!String.IsNullOrEmpty(filter)) {
                // A filter of Set IS NOT NULL yields select * from CIM_ParticipatesInSet where Set
                // IS NOT NULL. The text is not escaped or validated.
                queryS += " where " + filter;
            }

            var query = new ObjectQuery(queryS);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject instance in searcher.Get()) {
                result.Add(new CIM_ParticipatesInSet(instance));
            }

            return result;
        }
    }
}
