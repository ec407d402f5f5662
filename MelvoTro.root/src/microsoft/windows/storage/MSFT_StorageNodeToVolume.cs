/*
 * Wraps the storage namespace association between a storage node and a volume, keeping both
 * references as strings on a held ManagementObject. GetInstances connects to the namespace on the
 * chosen computer, selects every instance, optionally limited by a where clause, and wraps each
 * one, disposing the searcher and result collection on return. Properties read and write only the
 * wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage {
    /// <summary>
    /// [Association, Dynamic, Provider("MSFT_StorageWmiProvider")]<para/>
    /// [Version("2.0.0.0")]<para/>
    /// class MSFT_StorageNodeToVolume : CIM_Component
    /// </summary>
    public class MSFT_StorageNodeToVolume {
        #region Properties
        /// <summary>
        /// Management object associated with an instance of this class.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Gives null if StorageNode is missing or not a string; an association end holds an object
        /// path.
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
        /// Read like StorageNode, so an absent Volume reference returns null.
        /// </summary>
        public string Volume {
            get {
                return ManagementObject["Volume"] as string;
            }
            // The new value goes only into the local object.
            set {
                ManagementObject["Volume"] = value;
            }
        }
        #endregion
	
        #region Constructors
        /// <summary>
        /// A null obj is accepted here but makes every property access throw.
        /// </summary>
        public MSFT_StorageNodeToVolume(ManagementObject obj) {
            ManagementObject = obj;
        }
        #endregion
	
        #region Methods
        /// <summary>
        /// Retrieves a collection of MSFT_StorageNodeToVolume objects.
        /// </summary>
        public static IList<MSFT_StorageNodeToVolume> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            var collection = new List<MSFT_StorageNodeToVolume> (); 
            // "." names the local machine; any other computer name is used as the remote host.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect(); 
            string queryStr = "select * from MSFT_StorageNodeToVolume";
            // The filter becomes the where clause unchanged; null or empty means no where clause.
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr); 
            // Timeout is given in minutes, so the default 20 is 20 minutes; the searcher is
            // disposed when the method exits.
            using var searcher = new ManagementObjectSearcher(scope, query) { 
                Options = { 
                    Timeout = new TimeSpan(0, connectTimeout, 0), 
                }, 
            }; 
            // Disposed at method exit as well, after the loop has wrapped each object.
            using var results = searcher.Get();
            foreach (ManagementObject obj in results) {
                collection.Add(new MSFT_StorageNodeToVolume(obj)); 
            } 
            return collection; 
        } 
        #endregion
    }
}
