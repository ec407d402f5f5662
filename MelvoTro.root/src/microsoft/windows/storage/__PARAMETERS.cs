/*
 * Wraps objects of the __PARAMETERS class in the storage namespace without typed properties, so
 * callers read values through the held ManagementObject. GetInstances connects to the namespace on
 * the given computer, runs a select with an optional where clause and wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage {
    public class __PARAMETERS {
        #region Properties
        /// <summary>
        /// The only state of this wrapper; values are reached through its indexer.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        #endregion
	
        #region Constructors
        /// <summary>
        /// obj is stored unchecked and may be null.
        /// </summary>
        public __PARAMETERS(ManagementObject obj) {
            ManagementObject = obj;
        }
        #endregion
	
        #region Methods
        /// <summary>
        /// Retrieves a collection of __PARAMETERS objects.
        /// </summary>
        public static IList<__PARAMETERS> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            var collection = new List<__PARAMETERS> (); 
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect(); 
            // A non-empty filter is added after " where " as given; an empty filter selects all
            // instances.
            string queryStr = "select * from __PARAMETERS";
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr); 
            // connectTimeout is taken as minutes, so the default 20 gives a 20-minute search
            // timeout.
            var searcher = new ManagementObjectSearcher(scope, query) { 
                Options = { 
                    Timeout = new TimeSpan(0, connectTimeout, 0), 
                }, 
            }; 
            foreach (ManagementObject obj in searcher.Get()) {
                collection.Add(new __PARAMETERS(obj)); 
            } 
            return collection; 
        } 
        #endregion
    }
}
