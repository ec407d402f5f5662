/*
 * Wraps the storage namespace association between a storage node and a disk, carrying both
 * references plus the disk's number, health, offline, read-only and operational status values on a
 * held ManagementObject. GetInstances connects to the namespace on the named computer, runs a
 * select with an optional where clause and wraps each result, disposing the searcher and results
 * when the method returns. Properties read and write only the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage {
    /// <summary>
    /// [Association, Dynamic, Provider("MSFT_StorageWmiProvider")]<para/>
    /// [Version("1.0.0.0")]<para/>
    /// class MSFT_StorageNodeToDisk : CIM_Component
    /// </summary>
    public class MSFT_StorageNodeToDisk {
        #region Properties
        /// <summary>
        /// Management object associated with an instance of this class.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Null when Disk is absent or not a string; as an association end it holds an object path.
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
        /// DiskNumber reads as a nullable uint, so disk 0 and a missing value stay distinct: 0
        /// versus null.
        /// </summary>
        public uint? DiskNumber {
            get {
                return ManagementObject["DiskNumber"] as uint?;
            }
            set {
                ManagementObject["DiskNumber"] = value;
            }
        }
        
        /// <summary>
        /// HealthStatus is the raw numeric code, null if absent or of another type.
        /// </summary>
        public uint? HealthStatus {
            get {
                return ManagementObject["HealthStatus"] as uint?;
            }
            set {
                ManagementObject["HealthStatus"] = value;
            }
        }
        
        /// <summary>
        /// A missing IsOffline value gives null rather than false.
        /// </summary>
        public bool? IsOffline {
            get {
                return ManagementObject["IsOffline"] as bool?;
            }
            set {
                ManagementObject["IsOffline"] = value;
            }
        }
        
        /// <summary>
        /// Read the same way as IsOffline: null, true or false.
        /// </summary>
        public bool? IsReadOnly {
            get {
                return ManagementObject["IsReadOnly"] as bool?;
            }
            set {
                ManagementObject["IsReadOnly"] = value;
            }
        }
        
        /// <summary>
        /// OfflineReason is kept as its numeric code, with no mapping to names.
        /// </summary>
        public uint? OfflineReason {
            get {
                return ManagementObject["OfflineReason"] as uint?;
            }
            set {
                ManagementObject["OfflineReason"] = value;
            }
        }
        
        /// <summary>
        /// The array conversion is left to CIM_VolatileStorage.ToNullableUIntArray rather than an
        /// as-cast.
        /// </summary>
        public uint?[] OperationalStatus {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["OperationalStatus"]);
            }
            // The uint?[] array is stored as given, without going back through the helper.
            set {
                ManagementObject["OperationalStatus"] = value;
            }
        }
        
        public string StorageNode {
            get {
                return ManagementObject["StorageNode"] as string;
            }
            set {
                ManagementObject["StorageNode"] = value;
            }
        }
        #endregion
	
        #region Constructors
        /// <summary>
        /// The constructor stores obj without checking it, so it must not be null.
        /// </summary>
        public MSFT_StorageNodeToDisk(ManagementObject obj) {
            ManagementObject = obj;
        }
        #endregion
	
        #region Methods
        /// <summary>
        /// Retrieves a collection of MSFT_StorageNodeToDisk objects.
        /// </summary>
        public static IList<MSFT_StorageNodeToDisk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            var collection = new List<MSFT_StorageNodeToDisk> (); 
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            // With "." the scope is the local machine's storage namespace.
            scope.Connect(); 
            string queryStr = "select * from MSFT_StorageNodeToDisk";
            if (!string.IsNullOrEmpty(filter)) {
                // Any non-empty filter is placed after " where " as written, e.g. "DiskNumber =
                // 1".
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr); 
            // The using declaration disposes the searcher when the method returns, after the list
            // is built.
            using var searcher = new ManagementObjectSearcher(scope, query) { 
                Options = { 
                    Timeout = new TimeSpan(0, connectTimeout, 0), 
                }, 
            }; 
            // The result collection is disposed at the same point, also after every object has
            // been wrapped.
            using var results = searcher.Get();
            foreach (ManagementObject obj in results) {
                collection.Add(new MSFT_StorageNodeToDisk(obj)); 
            } 
            return collection; 
        } 
        #endregion
    }
}
