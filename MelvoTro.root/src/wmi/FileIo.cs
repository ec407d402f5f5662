/*
 * Reads and writes the Flags value of FileIo instances in the Root\WMI namespace through a thin
 * wrapper around each ManagementObject. GetInstances connects to the chosen machine, runs a select
 * query with an optional where clause, and wraps each result. The Flags property then reads and
 * writes through that stored object.
 */
namespace MelvoTro.root.wmi {
    using System;
    using System.Management;
    using System.Collections;
    using System.Collections.Generic;
   
    
    public class FileIo {
        
        public ManagementObject ManagementObject {get; set;}
        public System.Nullable<uint> Flags {
            get {
                // This yields null when the property is null or is boxed as anything other than
                // uint, because as returns null instead of throwing.
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["Flags"] = value;
            }
        }
        public FileIo(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the WMI class
        public static IList<FileIo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var collection = new List<FileIo>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string path = "select * from FileIo";
            if (!string.IsNullOrEmpty(filter)) {
                path = path + " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(path);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan takes hours, minutes and seconds, so connectTimeout counts minutes here:
            // the default 20 gives a 20-minute query timeout.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get()) {
                collection.Add(new FileIo(obj));
            }
            return collection;
        }
    }
}
