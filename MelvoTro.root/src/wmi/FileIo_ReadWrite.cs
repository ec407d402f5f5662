/*
 * Exposes FileIo_ReadWrite instances from Root\WMI as typed properties over a stored
 * ManagementObject. GetInstances opens the Root\WMI scope on the named machine, runs "select *
 * from FileIo_ReadWrite" plus an optional where clause, and wraps every returned object. Each
 * getter casts the raw property value with as, and each setter writes straight back into the same
 * in-memory object.
 */
namespace MelvoTro.root.wmi {
    using System;
    using System.Management;
    using System.Collections;
    using System.Collections.Generic;
   
    
    public class FileIo_ReadWrite {
        
        public ManagementObject ManagementObject {get; set;}
        public System.Nullable<uint> FileKey {
            get {
                // The as cast gives null when the value is missing or not boxed as uint.
                return ManagementObject["FileKey"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["FileKey"] = value;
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
        public System.Nullable<uint> IoFlags {
            get {
                return ManagementObject["IoFlags"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["IoFlags"] = value;
            }
        }
        public System.Nullable<uint> IoSize {
            // IoSize is read as a nullable uint; a null result means the value is missing or not
            // boxed as uint.
            get {
                return ManagementObject["IoSize"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["IoSize"] = value;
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
        public System.Nullable<ulong> Offset {
            get {
                // Offset is the one 64-bit property in this class. A value boxed as uint or long
                // would read as null here, since as needs the exact type ulong.
                return ManagementObject["Offset"] as System.Nullable<ulong>;
            }
            set {
                 ManagementObject["Offset"] = value;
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
        /// The object is kept as passed, so a null argument makes every later property access throw
        /// NullReferenceException.
        /// </summary>
        public FileIo_ReadWrite(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the WMI class
        public static IList<FileIo_ReadWrite> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var collection = new List<FileIo_ReadWrite>();
            // Connect runs first, so an unreachable machine or namespace fails before the query
            // text is assembled.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string path = "select * from FileIo_ReadWrite";
            if (!string.IsNullOrEmpty(filter)) {
                // The filter text follows " where " unchanged, e.g. "IoSize > 4096" becomes
                // "select * from FileIo_ReadWrite where IoSize > 4096".
                path = path + " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(path);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The value lands in the minutes field of TimeSpan, so the default 20 means a
            // 20-minute search timeout.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // Results are wrapped one by one into a list, so the full result set is held in memory
            // before returning; no matches yield an empty list.
            foreach (ManagementObject obj in searcher.Get()) {
                collection.Add(new FileIo_ReadWrite(obj));
            }
            return collection;
        }
    }
}
