namespace MelvoTro.root.wmi {
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// Wraps one MSiSCSIInitiator_InitiatorClass object from root\WMI and exposes its
    /// InitiatorName. GetInstances connects to the namespace, queries with an optional WQL
    /// condition and wraps each result.
    /// </summary>
    public class MSiSCSIInitiator_InitiatorClass {
        
        public ManagementObject ManagementObject { get; set; }
        
        public string InitiatorName {
            get {
                // Null when unset or when the stored value is not a string.
                return this.ManagementObject["InitiatorName"] as string;
            }
            set {
                // Only the local object changes; nothing in this class calls Put.
                this.ManagementObject["InitiatorName"] = value;
            }
        }
        
        public MSiSCSIInitiator_InitiatorClass(ManagementObject obj) : 
                base() {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a list of all the existing MSiSCSIInitiator_InitiatorClass instances.
        /// </summary>
        public static System.Collections.Generic.IList<MSiSCSIInitiator_InitiatorClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<MSiSCSIInitiator_InitiatorClass> arr = new List<MSiSCSIInitiator_InitiatorClass>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connection failures throw here, before any query runs.
            scope.Connect();
            string wmiQuery = "select * from MSiSCSIInitiator_InitiatorClass";
            if ( (! string.IsNullOrEmpty(filter)) ) {
                // The filter becomes the where clause verbatim, e.g. "InitiatorName = 'x'".
                wmiQuery = (wmiQuery + (" where " + filter));
            }
            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(0, n, 0) means n minutes, so the default allows 20 minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get()) {
                arr.Add(new MSiSCSIInitiator_InitiatorClass(m));
            }
            return arr;
        }
    }
}
