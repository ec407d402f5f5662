/*
 * Wraps the storage namespace's replication settings class, exposing log, quorum, sync and
 * provisioning values as nullable properties on a held ManagementObject. GetInstances connects to
 * the namespace on the named computer, runs a select with an optional where clause and wraps each
 * result. Getters read the wrapped object and setters write to it, and neither reaches WMI by
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage {
    /// <summary>
    /// [ Version("1.0.0.0")]<para/>
    /// class MSFT_ReplicationSettings
    /// </summary>
    public class MSFT_ReplicationSettings {
        #region Properties
        /// <summary>
        /// Management object associated with an instance of this class.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// LogDevices is read as an untyped array; a missing value, or one that is not an object
        /// array, gives null.
        /// </summary>
        public object[] LogDevices {
            get {
                return ManagementObject["LogDevices"] as object[];
            }
            // The array is stored as given, without conversion of its elements.
            set {
                ManagementObject["LogDevices"] = value;
            }
        }
        
        /// <summary>
        /// The log size is a nullable ulong in bytes, null when the value is absent or of another
        /// type.
        /// </summary>
        public ulong? LogSizeInBytes {
            get {
                return ManagementObject["LogSizeInBytes"] as ulong?;
            }
            set {
                ManagementObject["LogSizeInBytes"] = value;
            }
        }
        
        /// <summary>
        /// Like the other numeric settings, an absent value reads as null rather than zero.
        /// </summary>
        public uint? ReplicationQuorum {
            get {
                return ManagementObject["ReplicationQuorum"] as uint?;
            }
            set {
                ManagementObject["ReplicationQuorum"] = value;
            }
        }
        
        /// <summary>
        /// SyncMode is returned as the raw numeric code, with no mapping to names.
        /// </summary>
        public uint? SyncMode {
            get {
                return ManagementObject["SyncMode"] as uint?;
            }
            set {
                ManagementObject["SyncMode"] = value;
            }
        }
        
        /// <summary>
        /// Another raw uint code; null means the value was missing or not a uint.
        /// </summary>
        public uint? TargetElementSupplier {
            get {
                return ManagementObject["TargetElementSupplier"] as uint?;
            }
            set {
                ManagementObject["TargetElementSupplier"] = value;
            }
        }
        
        /// <summary>
        /// ThinProvisioningPolicy is likewise kept as its numeric code.
        /// </summary>
        public uint? ThinProvisioningPolicy {
            get {
                return ManagementObject["ThinProvisioningPolicy"] as uint?;
            }
            // Writing only changes the local ManagementObject.
            set {
                ManagementObject["ThinProvisioningPolicy"] = value;
            }
        }
        #endregion
	
        #region Constructors
        /// <summary>
        /// The object is stored unchecked; every property needs it to be non-null.
        /// </summary>
        public MSFT_ReplicationSettings(ManagementObject obj) {
            ManagementObject = obj;
        }
        #endregion
	
        #region Methods
        /// <summary>
        /// Retrieves a collection of MSFT_ReplicationSettings objects.
        /// </summary>
        public static IList<MSFT_ReplicationSettings> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            var collection = new List<MSFT_ReplicationSettings> (); 
            // "." as computer name gives the local \\.\Root\Microsoft\Windows\Storage namespace.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect(); 
            string queryStr = "select * from MSFT_ReplicationSettings";
            // A non-empty filter becomes the where clause verbatim, e.g. "SyncMode = 1".
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr); 
            // The search timeout is set in minutes, so the default 20 gives 20 minutes.
            var searcher = new ManagementObjectSearcher(scope, query) { 
                Options = { 
                    Timeout = new TimeSpan(0, connectTimeout, 0), 
                }, 
            }; 
            foreach (ManagementObject obj in searcher.Get()) {
                collection.Add(new MSFT_ReplicationSettings(obj)); 
            } 
            return collection; 
        } 
        #endregion
    }
}
