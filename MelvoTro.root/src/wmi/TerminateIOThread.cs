/*
 * Wraps one TerminateIOThread WMI object, exposing IOThreadCount and RetiredIOs as nullable uints
 * read and written through the object's indexer. GetInstances connects to Root\WMI on a machine,
 * queries the class with an optional where clause and returns one wrapper per match.
 */
namespace MelvoTro.root.wmi{
    using global::System;
    using global::System.Collections;
    using global::System.Management;
    using global::System.ComponentModel;
    using global::System.Collections.Generic;
    
    
    public class TerminateIOThread {
        
        /// <summary>
        /// Both properties depend on this object being non-null.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public uint? IOThreadCount {
            set {
                ManagementObject["IOThreadCount"] = value;
            }
            get {
                return ManagementObject["IOThreadCount"] as uint?;
            }
        }
        
        public uint? RetiredIOs {
            set {
                ManagementObject["RetiredIOs"] = value;
            }
            get {
                // The as cast returns null if the value is empty or boxed as a type other than
                // uint.
                return ManagementObject["RetiredIOs"] as uint?;
            }
        }

        public TerminateIOThread(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        // Enumerates all the subclass instances of the WMI class represented by this managed object. 
        public static IList<TerminateIOThread> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<TerminateIOThread> collection = new List<TerminateIOThread>();
            ManagementScope scope = new ManagementScope(("\\\\" 
                            + (computerName + "\\Root\\WMI")));
            scope.Connect();
            string retVar = "select * from TerminateIOThread";

            if (!string.IsNullOrEmpty(filter)) {
                // Added verbatim after " where ", so the caller must supply complete WQL
                // conditions.
                retVar = retVar + " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(retVar);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // Minutes, from TimeSpan(hours, minutes, seconds).
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get()) {
                collection.Add(new TerminateIOThread(item));
            }
            // Empty when there are no matches.
            return collection;
        }
        
    }
}
