/*
 * Wraps one StrongNameVerification WMI object and exposes ErrorCode and VerificationFlags as
 * nullable uints and FullyQualifiedAssemblyName as a string, all backed by the object's indexer.
 * GetInstances connects to Root\WMI on a machine, selects the class with an optional filter and
 * wraps each result.
 */
namespace MelvoTro.root.wmi{
    using global::System;
    using global::System.Collections;
    using global::System.Management;
    using global::System.ComponentModel;
    using global::System.Collections.Generic;
    
    
    public class StrongNameVerification {
        
        /// <summary>
        /// Must be set before any property is used; a null object makes each one throw.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public uint? ErrorCode {
            set {
                // Writes to the in-memory object only; Put on it sends the change to WMI.
                ManagementObject["ErrorCode"] = value;
            }
            get {
                return ManagementObject["ErrorCode"] as uint?;
            }
        }
        
        public string FullyQualifiedAssemblyName {
            set {
                ManagementObject["FullyQualifiedAssemblyName"] = value;
            }
            get {
                // Null when the value is empty or not a string.
                return ManagementObject["FullyQualifiedAssemblyName"] as string;
            }
        }
        
        public uint? VerificationFlags {
            set {
                ManagementObject["VerificationFlags"] = value;
            }
            get {
                return ManagementObject["VerificationFlags"] as uint?;
            }
        }

        public StrongNameVerification(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        // Enumerates all the subclass instances of the WMI class represented by this managed object. 
        public static IList<StrongNameVerification> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<StrongNameVerification> collection = new List<StrongNameVerification>();
            ManagementScope scope = new ManagementScope(("\\\\" 
                            + (computerName + "\\Root\\WMI")));
            scope.Connect();
            string retVar = "select * from StrongNameVerification";

            if (!string.IsNullOrEmpty(filter)) {
                // With "ErrorCode = 0" the query becomes "select * from StrongNameVerification
                // where ErrorCode = 0".
                retVar = retVar + " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(retVar);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get()) {
                collection.Add(new StrongNameVerification(item));
            }
            // A new list per call; empty, not null, when nothing matches.
            return collection;
        }

    }
}
