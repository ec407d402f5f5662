/*
 * Wraps ThreadPriority instances from Root\WMI with typed properties over a stored
 * ManagementObject. The two priority values are read as nullable bytes and the others as nullable
 * uints. GetInstances opens the scope on a machine, queries the class with an optional filter, and
 * returns one wrapper per result.
 */
namespace MelvoTro.root.wmi {
    using System;
    using System.Management;
    using System.Collections;
    using System.Collections.Generic;
   
    
    public class ThreadPriority {
        
        public ManagementObject ManagementObject {get; set;}
        public System.Nullable<uint> Flags {
            get {
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["Flags"] = value;
            }
        }
        public System.Nullable<byte> NewPriority {
            get {
                // This reads null unless the value is boxed exactly as byte; a boxed int or uint
                // of the same number still gives null.
                return ManagementObject["NewPriority"] as System.Nullable<byte>;
            }
            set {
                 ManagementObject["NewPriority"] = value;
            }
        }
        public System.Nullable<byte> OldPriority {
            get {
                // This follows the same byte-only cast as NewPriority.
                return ManagementObject["OldPriority"] as System.Nullable<byte>;
            }
            set {
                 ManagementObject["OldPriority"] = value;
            }
        }
        public System.Nullable<uint> Reserved {
            get {
                // Reserved is exposed like the other uint values, with no special handling.
                return ManagementObject["Reserved"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["Reserved"] = value;
            }
        }
        public System.Nullable<uint> ThreadId {
            get {
                return ManagementObject["ThreadId"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["ThreadId"] = value;
            }
        }
        /// <summary>
        /// The stored reference is the wrapper's only state, and every property reads through it.
        /// </summary>
        public ThreadPriority(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the WMI class
        public static IList<ThreadPriority> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var collection = new List<ThreadPriority>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string path = "select * from ThreadPriority";
            if (!string.IsNullOrEmpty(filter)) {
                // For instance, "ThreadId = 100" yields "select * from ThreadPriority where
                // ThreadId = 100".
                path = path + " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(path);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The value lands in the minutes field, so the default gives 20 minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // Results are wrapped into the list in enumeration order, and no matches give an empty
            // list.
            foreach (ManagementObject obj in searcher.Get()) {
                collection.Add(new ThreadPriority(obj));
            }
            return collection;
        }
    }
}
