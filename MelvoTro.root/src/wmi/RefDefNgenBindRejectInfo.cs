/*
 * Wraps one RefDefNgenBindRejectInfo WMI object and exposes DefModuleName and RefModuleName as
 * strings and RejectReason as a nullable uint, each reading and writing the object's indexer.
 * GetInstances connects to Root\WMI, selects the class with an optional where clause and returns
 * one wrapper per result.
 */
namespace MelvoTro.root.wmi{
    using global::System;
    using global::System.Collections;
    using global::System.Management;
    using global::System.ComponentModel;
    using global::System.Collections.Generic;
    
    
    public class RefDefNgenBindRejectInfo {
        
        /// <summary>
        /// All three properties go through this object, so it must be set before they are used.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public string DefModuleName {
            set {
                // Setting a property only changes the in-memory object; WMI is updated only by
                // calling Put on it.
                ManagementObject["DefModuleName"] = value;
            }
            get {
                return ManagementObject["DefModuleName"] as string;
            }
        }
        
        public string RefModuleName {
            set {
                ManagementObject["RefModuleName"] = value;
            }
            get {
                // Null when the value is empty or not a string.
                return ManagementObject["RefModuleName"] as string;
            }
        }
        
        public uint? RejectReason {
            set {
                ManagementObject["RejectReason"] = value;
            }
            get {
                return ManagementObject["RejectReason"] as uint?;
            }
        }

        public RefDefNgenBindRejectInfo(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        // Enumerates all the subclass instances of the WMI class represented by this managed object. 
        public static IList<RefDefNgenBindRejectInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<RefDefNgenBindRejectInfo> collection = new List<RefDefNgenBindRejectInfo>();
            ManagementScope scope = new ManagementScope(("\\\\" 
                            + (computerName + "\\Root\\WMI")));
            scope.Connect();
            string retVar = "select * from RefDefNgenBindRejectInfo";

            if (!string.IsNullOrEmpty(filter)) {
                // For example, filter "RejectReason = 2" gives "select * from
                // RefDefNgenBindRejectInfo where RejectReason = 2".
                retVar = retVar + " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(retVar);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get()) {
                collection.Add(new RefDefNgenBindRejectInfo(item));
            }
            // A new list each call, empty if no object matched.
            return collection;
        }
        
    }
}
