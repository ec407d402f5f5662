/*
 * Wraps one WMI object from the Root\WMI namespace and exposes its ErrorCode, ModulePath and
 * VerificationFlags values as typed properties. Each property reads and writes through the
 * object's indexer. GetInstances connects, runs a select on this class with an optional where
 * clause, and wraps each result.
 */
namespace MelvoTro.root.wmi{
    using global::System;
    using global::System.Collections;
    using global::System.Management;
    using global::System.ComponentModel;
    using global::System.Collections.Generic;
    
    
    public class AuthenticodeVerification {
        
        /// <summary>
        /// Every property below goes through this object, so it must be non-null before any of them
        /// is used.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public uint? ErrorCode {
            set {
                // Changes only the local copy; WMI sees nothing unless Put is later called on the
                // object.
                ManagementObject["ErrorCode"] = value;
            }
            get {
                // Null when the value is absent or is not a boxed uint.
                return ManagementObject["ErrorCode"] as uint?;
            }
        }
        
        public string ModulePath {
            set {
                ManagementObject["ModulePath"] = value;
            }
            get {
                return ManagementObject["ModulePath"] as string;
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
        
        public AuthenticodeVerification(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        // Enumerates all the subclass instances of the WMI class represented by this managed object. 
        public static IList<AuthenticodeVerification> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<AuthenticodeVerification> collection = new List<AuthenticodeVerification>();
            ManagementScope scope = new ManagementScope(("\\\\" 
                            + (computerName + "\\Root\\WMI")));
            scope.Connect();
            string retVar = "select * from AuthenticodeVerification";

            if (!string.IsNullOrEmpty(filter)) {
                // The filter is appended verbatim, so "ErrorCode = 0" gives "select * from
                // AuthenticodeVerification where ErrorCode = 0".
                retVar = retVar + " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(retVar);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get()) {
                collection.Add(new AuthenticodeVerification(item));
            }
            return collection;
        }

    }
}
