/*
 * Wraps Process_V0_TypeGroup1 instances from Root\WMI. Its properties expose numeric values as
 * nullable uints, the image file name as a string, and UserSID as an unconverted object.
 * GetInstances connects to the named machine, queries the class with an optional where clause,
 * disposes the searcher and results after copying, and returns one wrapper per match.
 */
namespace MelvoTro.root.wmi {
    using System;
    using System.Management;
    using System.Collections;
    using System.Collections.Generic;
   
    
    public class Process_V0_TypeGroup1 {
        
        public ManagementObject ManagementObject {get; set;}
        public System.Nullable<uint> Flags {
            get {
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["Flags"] = value;
            }
        }
        public string ImageFileName {
            get {
                // This gives null when the value is missing or is not a string.
                return ManagementObject["ImageFileName"] as string;
            }
            set {
                ManagementObject["ImageFileName"] = value;
            }
        }
        public System.Nullable<uint> ParentId {
            get {
                // ParentId and ProcessId both read as null unless the value is boxed as uint.
                return ManagementObject["ParentId"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["ParentId"] = value;
            }
        }
        public System.Nullable<uint> ProcessId {
            get {
                return ManagementObject["ProcessId"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["ProcessId"] = value;
            }
        }
        public object UserSID {
            get {
                // UserSID is returned exactly as the indexer yields it, with no cast, so callers
                // must inspect its runtime type themselves. The setter likewise stores any object
                // unchanged.
                return ManagementObject["UserSID"];
            }
            set {
                ManagementObject["UserSID"] = value;
            }
        }
        /// <summary>
        /// The reference is stored as given, so two wrappers built on the same object share every
        /// change.
        /// </summary>
        public Process_V0_TypeGroup1(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the WMI class
        public static IList<Process_V0_TypeGroup1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var collection = new List<Process_V0_TypeGroup1>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string path = "select * from Process_V0_TypeGroup1";
            if (!string.IsNullOrEmpty(filter)) {
                // For example, "ProcessId = 4" gives "select * from Process_V0_TypeGroup1 where
                // ProcessId = 4". An empty filter returns all instances.
                path = path + " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(path);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query)) {
                // Timeout is counted in minutes because connectTimeout fills the minutes argument.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection results = searcher.Get()) {
                    foreach (ManagementObject obj in results) {
                        collection.Add(new Process_V0_TypeGroup1(obj));
                    }
                }
            }
            return collection;
        }
    }
}
