/*
 * Wraps one TerminateWorkerThread WMI object and exposes RetiredWorkers and WorkerThreadCount as
 * nullable uints through the object's indexer. GetInstances opens the Root\WMI scope on a machine,
 * runs a select with an optional filter and wraps every result.
 */
namespace MelvoTro.root.wmi{
    using global::System;
    using global::System.Collections;
    using global::System.Management;
    using global::System.ComponentModel;
    using global::System.Collections.Generic;
    
    
    public class TerminateWorkerThread {
        
        public ManagementObject ManagementObject { get; set; }
        
        public uint? RetiredWorkers {
            set {
                // Only the local property value changes; Put on the object is needed for WMI to
                // store it.
                ManagementObject["RetiredWorkers"] = value;
            }
            get {
                // Null if the value is missing or is boxed as anything but uint.
                return ManagementObject["RetiredWorkers"] as uint?;
            }
        }
        
        public uint? WorkerThreadCount {
            set {
                ManagementObject["WorkerThreadCount"] = value;
            }
            get {
                return ManagementObject["WorkerThreadCount"] as uint?;
            }
        }
        
        public TerminateWorkerThread(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        // Enumerates all the subclass instances of the WMI class represented by this managed object. 
        public static IList<TerminateWorkerThread> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<TerminateWorkerThread> collection = new List<TerminateWorkerThread>();
            ManagementScope scope = new ManagementScope(("\\\\" 
                            + (computerName + "\\Root\\WMI")));
            // Connect runs first, so an unreachable machine throws before the query is built or
            // run.
            scope.Connect();
            string retVar = "select * from TerminateWorkerThread";

            if (!string.IsNullOrEmpty(filter)) {
                // For "WorkerThreadCount > 1" the text is "select * from TerminateWorkerThread
                // where WorkerThreadCount > 1".
                retVar = retVar + " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(retVar);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get()) {
                collection.Add(new TerminateWorkerThread(item));
            }
            return collection;
        }
        
    }
}
