using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
    public class Win32_ActionCheck {
        public ManagementObject ManagementObject {
            get;
            set;
        }

        public string Action {
            get {
                return ManagementObject["Action"] as string;
            }
            set {
                ManagementObject["Action"] = value;
            }
        }

        public string Check {
            get {
                return ManagementObject["Check"] as string;
            }
            set {
                ManagementObject["Check"] = value;
            }
        }

        public Win32_ActionCheck(ManagementObject obj) {
            ManagementObject = obj;
        }

        public static IList<Win32_ActionCheck> GetInstances(String computerName = ".", String filter = "", Int32 connectTimeout = 20) {
            var result = new List<Win32_ActionCheck>();
            // With the default ".", the path is \\.\root\cimv2, the local machine.
            var scopePath = @"\\" + computerName + @"\root\cimv2";
            var scope = new ManagementScope(scopePath);
            scope.Connect();
            var queryS = "select * from " + "Win32_ActionCheck";

            if (!String.IsNullOrEmpty(filter)) {
                queryS += " where " + filter;
            }

            var query = new ObjectQuery(queryS);
            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout counts minutes, not seconds, because it is the minutes argument of
            // TimeSpan. A value of 1 allows one minute for the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject instance in searcher.Get()) {
                result.Add(new Win32_ActionCheck(instance));
            }

            return result;
        }
    }
}
