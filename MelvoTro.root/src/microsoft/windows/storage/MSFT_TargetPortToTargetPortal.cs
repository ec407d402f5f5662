/*
 * Wraps the storage namespace association between a target port and a target portal, exposing both
 * references as strings on a held ManagementObject. GetInstances connects to the namespace on the
 * given computer, selects every instance, optionally narrowed by a where clause, and wraps each
 * one, disposing the searcher and results on return. Property access touches only the wrapped
 * object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage {
    /// <summary>
    /// [Association, Dynamic, Provider("MSFT_StorageWmiProvider")]<para/>
    /// [Version("1.0.0.0")]<para/>
    /// class MSFT_TargetPortToTargetPortal : CIM_SystemComponent
    /// </summary>
    public class MSFT_TargetPortToTargetPortal {
        #region Properties
        /// <summary>
        /// Management object associated with an instance of this class.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Returns null when TargetPort is absent or not a string; as an association end it holds
        /// an object path.
        /// </summary>
        public string TargetPort {
            get {
                return ManagementObject["TargetPort"] as string;
            }
            set {
                ManagementObject["TargetPort"] = value;
            }
        }
        
        /// <summary>
        /// Read the same way as TargetPort, with null for a missing reference.
        /// </summary>
        public string TargetPortal {
            get {
                return ManagementObject["TargetPortal"] as string;
            }
            // The assignment affects only the in-memory object.
            set {
                ManagementObject["TargetPortal"] = value;
            }
        }
        #endregion
	
        #region Constructors
        /// <summary>
        /// obj must be non-null, since the constructor stores it unchecked.
        /// </summary>
        public MSFT_TargetPortToTargetPortal(ManagementObject obj) {
            ManagementObject = obj;
        }
        #endregion
	
        #region Methods
        /// <summary>
        /// Retrieves a collection of MSFT_TargetPortToTargetPortal objects.
        /// </summary>
        public static IList<MSFT_TargetPortToTargetPortal> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            var collection = new List<MSFT_TargetPortToTargetPortal> (); 
            // "." means the local machine; other values name the remote host.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect(); 
            string queryStr = "select * from MSFT_TargetPortToTargetPortal";
            // The filter is appended after " where " unchanged; null or empty keeps the full
            // select.
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr); 
            // The timeout is in minutes, 20 by default; the searcher is disposed when the method
            // returns.
            using var searcher = new ManagementObjectSearcher(scope, query) { 
                Options = { 
                    Timeout = new TimeSpan(0, connectTimeout, 0), 
                }, 
            }; 
            // The result collection is disposed at method exit, after every object has been
            // wrapped.
            using var results = searcher.Get();
            foreach (ManagementObject obj in results) {
                collection.Add(new MSFT_TargetPortToTargetPortal(obj)); 
            } 
            return collection; 
        } 
        #endregion
    }
}
