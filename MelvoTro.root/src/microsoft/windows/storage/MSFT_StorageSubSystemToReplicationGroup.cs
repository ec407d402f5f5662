/*
 * Wraps the storage namespace association between a storage subsystem and a replication group,
 * exposing both references as strings on a held ManagementObject. GetInstances connects to the
 * namespace on the chosen computer, selects every instance, optionally limited by a where clause,
 * and wraps each one, disposing the searcher and result collection when it returns. Properties
 * read and write only the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage {
    /// <summary>
    /// [Association, Dynamic, Provider("MSFT_StorageWmiProvider")]<para/>
    /// [Version("1.0.0.0")]<para/>
    /// class MSFT_StorageSubSystemToReplicationGroup : CIM_SystemComponent
    /// </summary>
    public class MSFT_StorageSubSystemToReplicationGroup {
        #region Properties
        /// <summary>
        /// Management object associated with an instance of this class.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Gives null when ReplicationGroup is absent or not a string; as an association end it
        /// holds an object path.
        /// </summary>
        public string ReplicationGroup {
            get {
                return ManagementObject["ReplicationGroup"] as string;
            }
            set {
                ManagementObject["ReplicationGroup"] = value;
            }
        }
        
        /// <summary>
        /// Read the same way, so a missing subsystem reference returns null.
        /// </summary>
        public string StorageSubSystem {
            get {
                return ManagementObject["StorageSubSystem"] as string;
            }
            // Only the local object is changed by this setter.
            set {
                ManagementObject["StorageSubSystem"] = value;
            }
        }
        #endregion
	
        #region Constructors
        /// <summary>
        /// obj is kept as passed; it must not be null for the properties to work.
        /// </summary>
        public MSFT_StorageSubSystemToReplicationGroup(ManagementObject obj) {
            ManagementObject = obj;
        }
        #endregion
	
        #region Methods
        /// <summary>
        /// Retrieves a collection of MSFT_StorageSubSystemToReplicationGroup objects.
        /// </summary>
        public static IList<MSFT_StorageSubSystemToReplicationGroup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            var collection = new List<MSFT_StorageSubSystemToReplicationGroup> (); 
            // "." targets the local machine's storage namespace; another name targets that host.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect(); 
            string queryStr = "select * from MSFT_StorageSubSystemToReplicationGroup";
            // The where clause is the filter as written, e.g. "StorageSubSystem like '%x%'"; null
            // or empty adds none.
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr); 
            // The value is read as minutes, so 20 gives a 20-minute timeout; the using declaration
            // disposes the searcher on return.
            using var searcher = new ManagementObjectSearcher(scope, query) { 
                Options = { 
                    Timeout = new TimeSpan(0, connectTimeout, 0), 
                }, 
            }; 
            // The result collection is disposed on return too, once the list has been filled.
            using var results = searcher.Get();
            foreach (ManagementObject obj in results) {
                collection.Add(new MSFT_StorageSubSystemToReplicationGroup(obj)); 
            } 
            return collection; 
        } 
        #endregion
    }
}
