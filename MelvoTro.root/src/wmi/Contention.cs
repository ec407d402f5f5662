/*
 * Wraps one Contention object from the Root\WMI namespace and adds no typed properties.
 * GetInstances connects to a machine, selects all Contention instances matching an optional filter
 * and returns them wrapped in a new list.
 */
namespace MelvoTro.root.wmi{
    using global::System;
    using global::System.Collections;
    using global::System.Management;
    using global::System.ComponentModel;
    using global::System.Collections.Generic;
    
    
    public class Contention {
        
        public ManagementObject ManagementObject { get; set; }

        public Contention(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        // Enumerates all the subclass instances of the WMI class represented by this managed object. 
        public static IList<Contention> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<Contention> collection = new List<Contention>();
            // The computer name is placed between a leading \\ and \Root\WMI, so "." yields
            // \\.\Root\WMI.
            ManagementScope scope = new ManagementScope(("\\\\" 
                            + (computerName + "\\Root\\WMI")));
            scope.Connect();
            string retVar = "select * from Contention";

            if (!string.IsNullOrEmpty(filter)) {
                retVar = retVar + " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(retVar);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // Read as minutes: the default gives new TimeSpan(0, 20, 0), which is twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get()) {
                collection.Add(new Contention(item));
            }
            return collection;
        }

    }
}
