/*
 * Wraps FileIo_Name instances from Root\WMI so a caller can read and set their file name, file
 * object and flag values as typed members. GetInstances queries the class on a given machine with
 * an optional where clause and returns one wrapper per result. Each property reads and writes
 * through the stored ManagementObject.
 */
namespace MelvoTro.root.wmi {
    using System;
    using System.Management;
    using System.Collections;
    using System.Collections.Generic;
   
    
    public class FileIo_Name {
        
        public ManagementObject ManagementObject {get; set;}
        public string FileName {
            get {
                // This returns null when FileName is absent or holds a non-string value.
                return ManagementObject["FileName"] as string;
            }
            set {
                ManagementObject["FileName"] = value;
            }
        }
        public System.Nullable<uint> FileObject {
            get {
                // Only a value boxed exactly as uint comes back; any other boxed type reads as
                // null.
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
        /// <summary>
        /// The object is stored as given and never copied, so callers that keep their own reference
        /// see the same changes.
        /// </summary>
        public FileIo_Name(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the WMI class
        public static IList<FileIo_Name> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var collection = new List<FileIo_Name>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string path = "select * from FileIo_Name";
            if (!string.IsNullOrEmpty(filter)) {
                // For example, filter "Flags = 0" produces "select * from FileIo_Name where Flags
                // = 0".
                path = path + " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(path);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query)) {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                // The results are copied into a list before disposal, so callers get a list whose
                // length equals the number of matches, zero included.
                using (ManagementObjectCollection results = searcher.Get()) {
                    foreach (ManagementObject obj in results) {
                        collection.Add(new FileIo_Name(obj));
                    }
                }
            }
            return collection;
        }
    }
}
