using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
    public class CIM_FromDirectoryAction {
        public ManagementObject ManagementObject {
            get;
            set;
        }

        /// <summary>
        /// Null if the property is unset or holds a value that is not a string.
        /// </summary>
        public string FileName {
            get {
                return ManagementObject["FileName"] as string;
            }
            set {
                ManagementObject["FileName"] = value;
            }
        }

        public string SourceDirectory {
            get {
                return ManagementObject["SourceDirectory"] as string;
            }
            set {
                ManagementObject["SourceDirectory"] = value;
            }
        }

        /// <summary>
        /// obj is stored without a null check. If it is null, every property access throws.
        /// </summary>
        public CIM_FromDirectoryAction(ManagementObject obj) {
            ManagementObject = obj;
        }

        public static IList<CIM_FromDirectoryAction> GetInstances(String computerName = ".", String filter = "", Int32 connectTimeout = 20) {
            var result = new List<CIM_FromDirectoryAction>();
            var scopePath = @"\\" + computerName + @"\root\cimv2";
            var scope = new ManagementScope(scopePath);
            // Connect runs before the query and throws if the namespace can't be reached, so no
            // search is attempted then.
            scope.Connect();
            var queryS = "select * from " + "CIM_FromDirectoryAction";

            if (!String.IsNullOrEmpty(filter)) {
                queryS += " where " + filter;
            }

            var query = new ObjectQuery(queryS);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject instance in searcher.Get()) {
                result.Add(new CIM_FromDirectoryAction(instance));
            }

            return result;
        }
    }
}
