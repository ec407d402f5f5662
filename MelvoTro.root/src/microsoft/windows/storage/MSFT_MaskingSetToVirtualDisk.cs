/*
 * Wraps the storage namespace association between a masking set and a virtual disk, keeping both
 * references as strings on a held ManagementObject. GetInstances opens the namespace on the named
 * computer, selects every instance, optionally limited by a where clause, and wraps each one. The
 * properties read and write only the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage {
    /// <summary>
    /// [Association, Dynamic, Provider("MSFT_StorageWmiProvider")]<para/>
    /// [Version("1.0.0.0")]<para/>
    /// class MSFT_MaskingSetToVirtualDisk : CIM_SystemComponent
    /// </summary>
    public class MSFT_MaskingSetToVirtualDisk {
        #region Properties
        /// <summary>
        /// Management object associated with an instance of this class.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Gives null if MaskingSet is absent or not a string; an association end holds an object
        /// path.
        /// </summary>
        public string MaskingSet {
            get {
                return ManagementObject["MaskingSet"] as string;
            }
            set {
                ManagementObject["MaskingSet"] = value;
            }
        }
        
        /// <summary>
        /// Read the same way as MaskingSet, with null for a missing value.
        /// </summary>
        public string VirtualDisk {
            get {
                return ManagementObject["VirtualDisk"] as string;
            }
            // The setter changes only the in-memory copy; this class never writes it back to WMI.
            set {
                ManagementObject["VirtualDisk"] = value;
            }
        }
        #endregion
	
        #region Constructors
        /// <summary>
        /// No null check is made, so a null obj makes any later property access throw.
        /// </summary>
        public MSFT_MaskingSetToVirtualDisk(ManagementObject obj) {
            ManagementObject = obj;
        }
        #endregion
	
        #region Methods
        /// <summary>
        /// Retrieves a collection of MSFT_MaskingSetToVirtualDisk objects.
        /// </summary>
        public static IList<MSFT_MaskingSetToVirtualDisk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            var collection = new List<MSFT_MaskingSetToVirtualDisk> (); 
            // The default "." as computer name targets the local machine's storage namespace.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect(); 
            string queryStr = "select * from MSFT_MaskingSetToVirtualDisk";
            // The filter is added unchanged after " where "; null or empty keeps the full select.
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr); 
            // new TimeSpan(0, connectTimeout, 0) reads the value as minutes, so 20 means 20
            // minutes.
            var searcher = new ManagementObjectSearcher(scope, query) { 
                Options = { 
                    Timeout = new TimeSpan(0, connectTimeout, 0), 
                }, 
            }; 
            // Each search result is wrapped in order; an empty result gives an empty list, not
            // null.
            foreach (ManagementObject obj in searcher.Get()) {
                collection.Add(new MSFT_MaskingSetToVirtualDisk(obj)); 
            } 
            return collection; 
        } 
        #endregion
    }
}
