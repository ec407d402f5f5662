/*
 * Wraps the storage namespace association that links a disk image to a volume, keeping both ends
 * as string properties on a held ManagementObject. GetInstances connects to the namespace on the
 * chosen computer, runs a WQL select with an optional where clause and wraps each returned object.
 * The properties then read and write only that in-memory object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage {
    /// <summary>
    /// [Association, Dynamic, Provider("MSFT_StorageWmiProvider")]<para/>
    /// [Version("1.0.0.0")]<para/>
    /// class MSFT_DiskImageToVolume : CIM_SystemComponent
    /// </summary>
    public class MSFT_DiskImageToVolume {
        #region Properties
        /// <summary>
        /// Management object associated with an instance of this class.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Returns null when the DiskImage value is absent or not a string; as an association end
        /// it holds an object path.
        /// </summary>
        public string DiskImage {
            get {
                return ManagementObject["DiskImage"] as string;
            }
            set {
                ManagementObject["DiskImage"] = value;
            }
        }
        
        /// <summary>
        /// The setter only changes the local ManagementObject; nothing in this class writes it back
        /// to WMI.
        /// </summary>
        public string Volume {
            get {
                return ManagementObject["Volume"] as string;
            }
            set {
                ManagementObject["Volume"] = value;
            }
        }
        #endregion
	
        #region Constructors
        /// <summary>
        /// The constructor does not check obj, so a null here makes every property access throw.
        /// </summary>
        public MSFT_DiskImageToVolume(ManagementObject obj) {
            ManagementObject = obj;
        }
        #endregion
	
        #region Methods
        /// <summary>
        /// Retrieves a collection of MSFT_DiskImageToVolume objects.
        /// </summary>
        public static IList<MSFT_DiskImageToVolume> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            var collection = new List<MSFT_DiskImageToVolume> (); 
            // With the default computerName "." the path is \\.\Root\Microsoft\Windows\Storage,
            // the local machine.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect(); 
            string queryStr = "select * from MSFT_DiskImageToVolume";
            // A filter such as "Volume like '%x%'" yields "select * from MSFT_DiskImageToVolume
            // where Volume like '%x%'"; null or empty leaves the select unfiltered.
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr); 
            // TimeSpan(0, connectTimeout, 0) is hours, minutes, seconds, so the default 20 gives a
            // 20-minute search timeout.
            var searcher = new ManagementObjectSearcher(scope, query) { 
                Options = { 
                    Timeout = new TimeSpan(0, connectTimeout, 0), 
                }, 
            }; 
            foreach (ManagementObject obj in searcher.Get()) {
                collection.Add(new MSFT_DiskImageToVolume(obj)); 
            } 
            return collection; 
        } 
        #endregion
    }
}
