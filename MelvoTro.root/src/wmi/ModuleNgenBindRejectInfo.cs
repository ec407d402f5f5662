/*
 * Wraps one ModuleNgenBindRejectInfo WMI object, exposing ModuleNameOrFilePath as a string and
 * RejectReason as a nullable uint, both backed directly by the object's indexer. GetInstances
 * connects to Root\WMI, runs the select with any filter, and wraps every returned object.
 */
namespace MelvoTro.root.wmi{
    using global::System;
    using global::System.Collections;
    using global::System.Management;
    using global::System.ComponentModel;
    using global::System.Collections.Generic;
    
    
    public class ModuleNgenBindRejectInfo {
        
        /// <summary>
        /// Must be non-null before either property is used.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string ModuleNameOrFilePath {
            set {
                ManagementObject["ModuleNameOrFilePath"] = value;
            }
            get {
                // Null if the value is empty or is not a string.
                return ManagementObject["ModuleNameOrFilePath"] as string;
            }
        }
        
        public uint? RejectReason {
            set {
                // Changes only the in-memory value; Put must be called on the object to store it
                // in WMI.
                ManagementObject["RejectReason"] = value;
            }
            get {
                return ManagementObject["RejectReason"] as uint?;
            }
        }
        
        public ModuleNgenBindRejectInfo(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        // Enumerates all the subclass instances of the WMI class represented by this managed object. 
        public static IList<ModuleNgenBindRejectInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<ModuleNgenBindRejectInfo> collection = new List<ModuleNgenBindRejectInfo>();
            ManagementScope scope = new ManagementScope(("\\\\" 
                            + (computerName + "\\Root\\WMI")));
            scope.Connect();
            string retVar = "select * from ModuleNgenBindRejectInfo";

            if (!string.IsNullOrEmpty(filter)) {
                // For example, "RejectReason = 1" gives "select * from ModuleNgenBindRejectInfo
                // where RejectReason = 1".
                retVar = retVar + " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(retVar);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // Counts minutes: the default gives new TimeSpan(0, 20, 0).
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get()) {
                collection.Add(new ModuleNgenBindRejectInfo(item));
            }
            return collection;
        }

    }
}
