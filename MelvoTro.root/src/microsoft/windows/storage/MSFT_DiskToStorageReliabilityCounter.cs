/*
 * Wraps the storage namespace class that pairs a disk with its reliability counter, exposing both
 * ends as strings on a held ManagementObject. GetInstances connects to the namespace on the named
 * computer, selects every instance, optionally narrowed by a where clause, and wraps each result
 * in this class. Property reads and writes touch only the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage {
    /// <summary>
    /// [Dynamic, Provider("MSFT_StorageWmiProvider")]<para/>
    /// [Version("1.0.0.0")]<para/>
    /// class MSFT_DiskToStorageReliabilityCounter : CIM_Component
    /// </summary>
    public class MSFT_DiskToStorageReliabilityCounter {
        #region Properties
        /// <summary>
        /// Management object associated with an instance of this class.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Yields null if the Disk value is missing or is not stored as a string.
        /// </summary>
        public string Disk {
            get {
                return ManagementObject["Disk"] as string;
            }
            set {
                ManagementObject["Disk"] = value;
            }
        }
        
        /// <summary>
        /// Same pattern as Disk: an as-cast read, so a missing value comes back as null.
        /// </summary>
        public string StorageReliabilityCounter {
            get {
                return ManagementObject["StorageReliabilityCounter"] as string;
            }
            // Assignment changes only the in-memory object and is not sent to WMI by this class.
            set {
                ManagementObject["StorageReliabilityCounter"] = value;
            }
        }
        #endregion
	
        #region Constructors
        /// <summary>
        /// obj is stored as given; passing null leaves every property throwing on access.
        /// </summary>
        public MSFT_DiskToStorageReliabilityCounter(ManagementObject obj) {
            ManagementObject = obj;
        }
        #endregion
	
        #region Methods
        /// <summary>
        /// Retrieves a collection of MSFT_DiskToStorageReliabilityCounter objects.
        /// </summary>
        public static IList<MSFT_DiskToStorageReliabilityCounter> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            var collection = new List<MSFT_DiskToStorageReliabilityCounter> (); 
            // The computer name is spliced between "\\" and the namespace, so "." targets the
            // local machine and any other value a remote one.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect(); 
            string queryStr = "select * from MSFT_DiskToStorageReliabilityCounter";
            // The filter text is appended verbatim after " where "; an empty or null filter leaves
            // the query as a plain select of all instances.
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr); 
            // The second TimeSpan argument is minutes, so connectTimeout 20 sets a 20-minute
            // timeout on the search options.
            var searcher = new ManagementObjectSearcher(scope, query) { 
                Options = { 
                    Timeout = new TimeSpan(0, connectTimeout, 0), 
                }, 
            }; 
            foreach (ManagementObject obj in searcher.Get()) {
                collection.Add(new MSFT_DiskToStorageReliabilityCounter(obj)); 
            } 
            return collection; 
        } 
        #endregion
    }
}
