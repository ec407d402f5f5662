/*
 * Wraps the storage namespace association between a storage enclosure and a physical disk,
 * exposing both references as strings on a held ManagementObject. GetInstances connects to the
 * namespace on the given computer, selects every instance, optionally narrowed by a where clause,
 * and wraps each result. Property access touches only the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage {
    /// <summary>
    /// [Association, Dynamic, Provider("MSFT_StorageWmiProvider")]<para/>
    /// [Version("1.0.0.0")]<para/>
    /// class MSFT_StorageEnclosureToPhysicalDisk : CIM_Component
    /// </summary>
    public class MSFT_StorageEnclosureToPhysicalDisk {
        #region Properties
        /// <summary>
        /// Management object associated with an instance of this class.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Returns null when PhysicalDisk is missing or not a string; as an association end it
        /// holds an object path.
        /// </summary>
        public string PhysicalDisk {
            get {
                return ManagementObject["PhysicalDisk"] as string;
            }
            set {
                ManagementObject["PhysicalDisk"] = value;
            }
        }
        
        /// <summary>
        /// Read like PhysicalDisk, so a missing enclosure reference gives null.
        /// </summary>
        public string StorageEnclosure {
            get {
                return ManagementObject["StorageEnclosure"] as string;
            }
            // Setting updates only the local object and is not sent back to WMI here.
            set {
                ManagementObject["StorageEnclosure"] = value;
            }
        }
        #endregion
	
        #region Constructors
        /// <summary>
        /// obj is kept as given; a null value makes every property throw on access.
        /// </summary>
        public MSFT_StorageEnclosureToPhysicalDisk(ManagementObject obj) {
            ManagementObject = obj;
        }
        #endregion
	
        #region Methods
        /// <summary>
        /// Retrieves a collection of MSFT_StorageEnclosureToPhysicalDisk objects.
        /// </summary>
        public static IList<MSFT_StorageEnclosureToPhysicalDisk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            var collection = new List<MSFT_StorageEnclosureToPhysicalDisk> (); 
            // The computer name is inserted into the path, so "." reaches the local namespace and
            // a host name a remote one.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect(); 
            string queryStr = "select * from MSFT_StorageEnclosureToPhysicalDisk";
            // The filter is appended after " where " without change; an empty filter selects all
            // instances.
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr); 
            // The second TimeSpan field is minutes, so connectTimeout 20 allows the search 20
            // minutes.
            var searcher = new ManagementObjectSearcher(scope, query) { 
                Options = { 
                    Timeout = new TimeSpan(0, connectTimeout, 0), 
                }, 
            }; 
            foreach (ManagementObject obj in searcher.Get()) {
                collection.Add(new MSFT_StorageEnclosureToPhysicalDisk(obj)); 
            } 
            return collection; 
        } 
        #endregion
    }
}
