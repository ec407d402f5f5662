using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
    public class Win32_ManagedSystemElementResource {
        /// <summary>
        /// This is the only route to the instance's properties here, for example
        /// ManagementObject["Name"].
        /// </summary>
        public ManagementObject ManagementObject {
            get;
            set;
        }

        public Win32_ManagedSystemElementResource(ManagementObject obj) {
            ManagementObject = obj;
        }

        public static IList<Win32_ManagedSystemElementResource> GetInstances(String computerName = ".", String filter = "", Int32 connectTimeout = 20) {
            var result = new List<Win32_ManagedSystemElementResource>();
            var scopePath = @"\\" + computerName + @"\root\cimv2";
            var scope = new ManagementScope(scopePath);
            scope.Connect();
            var queryS = "select * from " + "Win32_ManagedSystemElementResource";

            if (!String.IsNullOrEmpty(filter)) {
                queryS += " where " + filter;
            }

            var query = new ObjectQuery(queryS);
            using (var searcher = new ManagementObjectSearcher(scope, query)) {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // The wrapped instances are still held in result after this collection and the
                // searcher are disposed at the end of the using blocks.
                using (var instances = searcher.Get()) {
                    foreach (ManagementObject instance in instances) {
                        result.Add(new Win32_ManagedSystemElementResource(instance));
                    }
                }
            }

            return result;
        }
    }
}
