/*
 * Wraps the storage namespace association between a storage provider and a storage subsystem,
 * keeping both references as strings on a held ManagementObject. GetInstances connects to the
 * namespace on the given computer, selects every instance, optionally filtered by a where clause,
 * and wraps each result. Property reads and writes touch only the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage {
    /// <summary>
    /// [Association, Dynamic, Provider("MSFT_StorageWmiProvider")]<para/>
    /// [Version("1.0.0.0")]<para/>
    /// class MSFT_StorageProviderToStorageSubSystem : CIM_SystemComponent
    /// </summary>
    public class MSFT_StorageProviderToStorageSubSystem {
        #region Properties
        /// <summary>
        /// Management object associated with an instance of this class.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Returns null if StorageProvider is missing or not a string; an association end holds an
        /// object path.
        /// </summary>
        public string StorageProvider {
            get {
                return ManagementObject["StorageProvider"] as string;
            }
            set {
                ManagementObject["StorageProvider"] = value;
            }
        }
        
        /// <summary>
        /// Read like StorageProvider, so a missing subsystem reference gives null.
        /// </summary>
        public string StorageSubSystem {
            get {
                return ManagementObject["StorageSubSystem"] as string;
            }
            // The setter updates only the in-memory object, not the provider's data.
            set {
                ManagementObject["StorageSubSystem"] = value;
            }
        }
        #endregion
	
        #region Constructors
        /// <summary>
        /// No null check is made; a null obj makes later property access throw.
        /// </summary>
        public MSFT_StorageProviderToStorageSubSystem(ManagementObject obj) {
            ManagementObject = obj;
        }
        #endregion
	
        #region Methods
        /// <summary>
        /// Retrieves a collection of MSFT_StorageProviderToStorageSubSystem objects.
        /// </summary>
        public static IList<MSFT_StorageProviderToStorageSubSystem> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            var collection = new List<MSFT_StorageProviderToStorageSubSystem> (); 
            // The computer name is joined into the path, with "." meaning the local machine.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect(); 
            string queryStr = "select * from MSFT_StorageProviderToStorageSubSystem";
            // The filter text goes after " where " verbatim; an empty filter leaves all instances
            // selected.
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr); 
            // connectTimeout fills the minutes field, so the default 20 allows 20 minutes for the
            // search.
            var searcher = new ManagementObjectSearcher(scope, query) { 
                Options = { 
                    Timeout = new TimeSpan(0, connectTimeout, 0), 
                }, 
            }; 
            // Each returned object is wrapped and added in the order the search yields them.
            foreach (ManagementObject obj in searcher.Get()) {
                collection.Add(new MSFT_StorageProviderToStorageSubSystem(obj)); 
            } 
            return collection; 
        } 
        #endregion
    }
}
