using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
    public class Win32_PrinterSetting {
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
            // Null if the property is unset or is not a string.
            get {
                return ManagementObject["Setting"] as string;
            }
            set {
                ManagementObject["Setting"] = value;
            }
        }

        /// <summary>
        /// No copy is made, so two wrappers built from one obj share the same values.
        /// </summary>
        public Win32_PrinterSetting(ManagementObject obj) {
            ManagementObject = obj;
        }

        public static IList<Win32_PrinterSetting> GetInstances(String computerName = ".", String filter = "", Int32 connectTimeout = 20) {
            var result = new List<Win32_PrinterSetting>();
            var scopePath = @"\\" + computerName + @"\root\cimv2";
            var scope = new ManagementScope(scopePath);
            scope.Connect();
            var queryS = "select * from " + "Win32_PrinterSetting";

            if (!String.IsNullOrEmpty(filter)) {
                // The filter is concatenated as is after where, so quotes inside it must already
                // follow WQL rules.
                queryS += " where " + filter;
            }

            var query = new ObjectQuery(queryS);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject instance in searcher.Get()) {
                result.Add(new Win32_PrinterSetting(instance));
            }

            return result;
        }
    }
}
