/*
 * Wraps one WMI CIM_ElementCapacity instance from root\cimv2 and exposes its Capacity and Element
 * values as strings, read from and written to the wrapped ManagementObject. The static
 * GetInstances connects to that namespace on the named computer, runs a WQL select with an
 * optional where clause, and wraps each returned object in a new instance.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
    public class CIM_ElementCapacity {
        public ManagementObject ManagementObject {
            get;
            set;
        }

        /// <summary>
        /// Reads through the object's indexer, where as string yields null if the value is missing
        /// or is not a string. The setter changes only the in-memory object until Put is called on
        /// ManagementObject.
        /// </summary>
        public string Capacity {
            get {
                return ManagementObject["Capacity"] as string;
            }
            set {
                ManagementObject["Capacity"] = value;
            }
        }

        public string Element {
            get {
                return ManagementObject["Element"] as string;
            }
            set {
                ManagementObject["Element"] = value;
            }
        }

        public CIM_ElementCapacity(ManagementObject obj) {
            ManagementObject = obj;
        }

        public static IList<CIM_ElementCapacity> GetInstances(String computerName = ".", String filter = "", Int32 connectTimeout = 20) {
            var result = new List<CIM_ElementCapacity>();
            var scopePath = @"\\" + computerName + @"\root\cimv2";
            var scope = new ManagementScope(scopePath);
            scope.Connect();
            var queryS = "select * from " + "CIM_ElementCapacity";

            if (!String.IsNullOrEmpty(filter)) {
                queryS += " where " + filter;
            }

            var query = new ObjectQuery(queryS);
            using (var searcher = new ManagementObjectSearcher(scope, query)) {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var collection = searcher.Get()) {
                    foreach (ManagementObject instance in collection) {
                        result.Add(new CIM_ElementCapacity(instance));
                    }
                }
            }

            return result;
        }
    }
}
