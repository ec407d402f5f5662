/*
 * Gives typed access to FileIo_Create instances in Root\WMI. GetInstances builds a WQL select for
 * the class, appends the caller's filter, runs it against the chosen machine and wraps each
 * result. Every property getter and setter goes through the indexer of the one stored
 * ManagementObject, so a change made through one wrapper shows through any other holder of that
 * same object.
 */
namespace MelvoTro.root.wmi {
    using System;
    using System.Management;
    using System.Collections;
    using System.Collections.Generic;
   
    
    public class FileIo_Create {
        
        public ManagementObject ManagementObject {get; set;}
        public System.Nullable<uint> CreateOptions {
            get {
                // The as cast turns a missing value, or one boxed as a type other than uint, into
                // null rather than an exception.
                return ManagementObject["CreateOptions"] as System.Nullable<uint>;
            }
            set {
                 // Assigning null stores a null property value, and this setter only changes the
                 // in-memory object.
                 ManagementObject["CreateOptions"] = value;
            }
        }
        public System.Nullable<uint> FileAttributes {
            get {
                return ManagementObject["FileAttributes"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["FileAttributes"] = value;
            }
        }
        public System.Nullable<uint> FileObject {
            get {
                return ManagementObject["FileObject"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["FileObject"] = value;
            }
        }
        public System.Nullable<uint> Flags {
            get {
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["Flags"] = value;
            }
        }
        public System.Nullable<uint> IrpPtr {
            get {
                return ManagementObject["IrpPtr"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["IrpPtr"] = value;
            }
        }
        public string OpenPath {
            get {
                // OpenPath is the only string property here. It reads as null when the value is
                // absent or not a string.
                return ManagementObject["OpenPath"] as string;
            }
            set {
                ManagementObject["OpenPath"] = value;
            }
        }
        public System.Nullable<uint> ShareAccess {
            get {
                return ManagementObject["ShareAccess"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["ShareAccess"] = value;
            }
        }
        public System.Nullable<uint> TTID {
            get {
                return ManagementObject["TTID"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["TTID"] = value;
            }
        }
        /// <summary>
        /// There is no null check, so a null argument only fails later, with a
        /// NullReferenceException on the first property access.
        /// </summary>
        public FileIo_Create(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the WMI class
        public static IList<FileIo_Create> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var collection = new List<FileIo_Create>();
            // With the default computerName "." the path becomes \\.\Root\WMI, which is the local
            // machine. A connection failure surfaces as an exception here, before any query is
            // built.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string path = "select * from FileIo_Create";
            if (!string.IsNullOrEmpty(filter)) {
                // The filter is inserted verbatim. For example, "TTID = 4" gives "select * from
                // FileIo_Create where TTID = 4". A null or empty filter leaves the query
                // unfiltered.
                path = path + " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(path);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query)) {
                // The timeout is in minutes, because the value fills the minutes slot of TimeSpan.
                // It applies to the searcher, not to the Connect call above.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                // Every result is wrapped inside both using blocks, so the collection and searcher
                // are disposed only after the list is filled. No matches give an empty list.
                using (ManagementObjectCollection results = searcher.Get()) {
                    foreach (ManagementObject obj in results) {
                        collection.Add(new FileIo_Create(obj));
                    }
                }
            }
            return collection;
        }
    }
}
