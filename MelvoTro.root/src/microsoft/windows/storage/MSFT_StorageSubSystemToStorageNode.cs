/*
 * Wraps the storage namespace association between a storage subsystem and a storage node, keeping
 * both references as strings on a held ManagementObject. GetInstances connects to the namespace on
 * the named computer, selects every instance, optionally filtered by a where clause, and wraps
 * each result. The properties act only on the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage {
    /// <summary>
    /// [Association, Dynamic, Provider("MSFT_StorageWmiProvider")]<para/>
    /// [Version("1.0.0.0")]<para/>
    /// class MSFT_StorageSubSystemToStorageNode : CIM_SystemComponent
    /// </summary>
    public class MSFT_StorageSubSystemToStorageNode {
        #region Properties
        /// <summary>
        /// Management object associated with an instance of this class.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Null if StorageNode is missing or not a string; an association end holds an object path.
        /// </summary>
        public string StorageNode {
            get {
                return ManagementObject["StorageNode"] as string;
            }
            set {
                ManagementObject["StorageNode"] = value;
            }
        }
        
        /// <summary>
        /// Read like StorageNode, so an absent subsystem reference gives null.
        /// </summary>
        public string StorageSubSystem {
            get {
                return ManagementObject["StorageSubSystem"] as string;
            }
            // Setting changes only the local object; this class never sends it back to WMI.
            set {
                ManagementObject["StorageSubSystem"] = value;
            }
        }
        #endregion
	
        #region Constructors
        /// <summary>
        /// The object is stored without checking, so a null obj makes every property throw.
        /// </summary>
        public MSFT_StorageSubSystemToStorageNode(ManagementObject obj) {
            ManagementObject = obj;
        }
        #endregion
	
        #region Methods
        /// <summary>
        /// Retrieves a collection of MSFT_StorageSubSystemToStorageNode objects.
        /// </summary>
        public static IList<MSFT_StorageSubSystemToStorageNode> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            var collection = new List<MSFT_StorageSubSystemToStorageNode> (); 
            // With the default "." the scope is \\.\Root\Microsoft\Windows\Storage on this
            // machine.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect(); 
            string queryStr = "select * from MSFT_StorageSubSystemToStorageNode";
            // A non-empty filter is joined after " where " as given; otherwise every instance is
            // selected.
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr); 
            // TimeSpan(0, connectTimeout, 0) counts minutes, so 20 means 20 minutes.
            var searcher = new ManagementObjectSearcher(scope, query) { 
                Options = { 
                    Timeout = new TimeSpan(0, connectTimeout, 0), 
                }, 
            }; 
            // Each result becomes one wrapper; an empty search gives an empty list.
            foreach (ManagementObject obj in searcher.Get()) {
                collection.Add(new MSFT_StorageSubSystemToStorageNode(obj)); 
            } 
            return collection; 
        } 
        #endregion
    }
}
