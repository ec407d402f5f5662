namespace MelvoTro.root.cimv2 {
    using System;
    using System.Collections;
    using System.Management;
    using System.Collections.Generic;

    /// <summary>
    /// The __EventGenerator class is the root class for all intrinsic event generators, from which all CIMOM event
    /// generators should inherit.   A general characteristic of the CIMOM defined event generators is the need to double
    /// impersonate the client's requests with full client credentials.
    /// </summary>
    public class __EventGenerator {
        
        public ManagementObject ManagementObject {
            get;
            set;
        }
        
        public __EventGenerator(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Enumerates the instances.
        /// </summary>
        /// <param name="computerName">Name of the computer.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="connectTimeout">The connect timeout.</param>
        /// <returns>IList&lt;__EventGenerator&gt;.</returns>
        public static IList<__EventGenerator> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<__EventGenerator> results = new List<__EventGenerator>();
            ManagementScope scope = new ManagementScope(("\\\\" 
                            + (computerName + "\\root\\cimv2")));
            scope.Connect();
            string query = "select * from __EventGenerator";
            if ((string.IsNullOrEmpty(filter) == false)) {
                query = (query + (" where " + filter));
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery)) {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection collection = searcher.Get()) {
                    foreach (ManagementObject currentObject in collection) {
                        results.Add(new __EventGenerator(currentObject));
                    }
                }
            }
            return results;
        }
    }
}
