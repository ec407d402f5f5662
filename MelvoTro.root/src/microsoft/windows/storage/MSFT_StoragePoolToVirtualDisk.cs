/*
 * Wraps the storage namespace association between a storage pool and a virtual disk, exposing both
 * references as strings on a held ManagementObject. GetInstances connects to the namespace on the
 * named computer, selects every instance, optionally narrowed by a where clause, and wraps each
 * result in order. The properties act only on the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage {
    /// <summary>
    /// [Association, Dynamic, Provider("MSFT_StorageWmiProvider")]<para/>
    /// [Version("1.0.0.0")]<para/>
    /// class MSFT_StoragePoolToVirtualDisk : CIM_SystemComponent
    /// </summary>
    public class MSFT_StoragePoolToVirtualDisk {
        #region Properties
        /// <summary>
        /// Management object associated with an instance of this class.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Null when StoragePool is absent or not a string; as an association end it holds an
        /// object path.
        /// </summary>
        public string StoragePool {
            get {
                return ManagementObject["StoragePool"] as string;
            }
            set {
                ManagementObject["StoragePool"] = value;
            }
        }
        
        /// <summary>
        /// Read the same way as StoragePool, with null for a missing reference.
        /// </summary>
        public string VirtualDisk {
            get {
                return ManagementObject["VirtualDisk"] as string;
            }
            // Writing changes only the local ManagementObject; this class makes no call to save
            // it.
            set {
                ManagementObject["VirtualDisk"] = value;
            }
        }
        #endregion
	
        #region Constructors
        /// <summary>
        /// obj is stored unchecked, so it must be non-null before any property is used.
        /// </summary>
        public MSFT_StoragePoolToVirtualDisk(ManagementObject obj) {
            ManagementObject = obj;
        }
        #endregion
	
        #region Methods
        /// <summary>
        /// Retrieves a collection of MSFT_StoragePoolToVirtualDisk objects.
        /// </summary>
        public static IList<MSFT_StoragePoolToVirtualDisk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            var collection = new List<MSFT_StoragePoolToVirtualDisk> (); 
            // The default "." builds \\.\Root\Microsoft\Windows\Storage on the local machine.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect(); 
            string queryStr = "select * from MSFT_StoragePoolToVirtualDisk";
            // A non-empty filter is appended after " where " exactly as given.
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr); 
            // new TimeSpan(0, 20, 0) is 20 minutes, the default search timeout.
            var searcher = new ManagementObjectSearcher(scope, query) { 
                Options = { 
                    Timeout = new TimeSpan(0, connectTimeout, 0), 
                }, 
            }; 
            // One wrapper is added per returned object, so no match yields an empty list.
            foreach (ManagementObject obj in searcher.Get()) {
                collection.Add(new MSFT_StoragePoolToVirtualDisk(obj)); 
            } 
            return collection; 
        } 
        #endregion
    }
}
