/*
 * Returns Registry_V0 instances from Root\WMI, each exposing Flags as a nullable uint read from
 * its stored ManagementObject. GetInstances connects to the chosen machine, runs a select with an
 * optional where clause, and wraps every result in a list.
 */
namespace MelvoTro.root.wmi {
    using System;
    using System.Management;
    using System.Collections;
    using System.Collections.Generic;
   
    
    public class Registry_V0 {
        
        public ManagementObject ManagementObject {get; set;}
        public System.Nullable<uint> Flags {
            get {
                // This returns null when Flags is missing or holds a value not boxed as uint.
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["Flags"] = value;
            }
        }
        public Registry_V0(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the WMI class
        public static IList<Registry_V0> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var collection = new List<Registry_V0>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string path = "select * from Registry_V0";
            if (!string.IsNullOrEmpty(filter)) {
                path = path + " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(path);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // This is a minutes value: TimeSpan(0, 20, 0) is 20 minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // With no matches the loop never runs and the empty list is returned.
            foreach (ManagementObject obj in searcher.Get()) {
                collection.Add(new Registry_V0(obj));
            }
            return collection;
        }
    }
}
