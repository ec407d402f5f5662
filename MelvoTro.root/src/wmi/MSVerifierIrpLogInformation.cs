namespace MelvoTro.root.wmi {
    using System;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// Wraps one MSVerifierIrpLogInformation object from root\WMI and exposes Active, DeviceType,
    /// Entries, EntryCount and InstanceName. GetInstances connects, queries with an optional
    /// condition and wraps each result. Entries and EntryCount are separate properties, and nothing
    /// here keeps them in step, so setting one leaves the other unchanged.
    /// </summary>
    public class MSVerifierIrpLogInformation {

        public ManagementObject ManagementObject { get; set; }
        
        public bool? Active {
            get {
                // Null when unset or not boxed as a bool.
                return this.ManagementObject["Active"] as bool?;
            }
            set {
                this.ManagementObject["Active"] = value;
            }
        }
        
        public uint? DeviceType {
            get {
                return this.ManagementObject["DeviceType"] as uint?;
            }
            set {
                this.ManagementObject["DeviceType"] = value;
            }
        }
        
        public object[] Entries {
            get {
                // Any reference-type array passes the object[] cast by covariance; other values
                // give null.
                return this.ManagementObject["Entries"] as object[];
            }
            set {
                // The array is stored as given, without updating EntryCount.
                this.ManagementObject["Entries"] = value;
            }
        }
        
        public uint? EntryCount {
            get {
                // Read independently of Entries, so it is not checked against that array's length.
                return this.ManagementObject["EntryCount"] as uint?;
            }
            set {
                this.ManagementObject["EntryCount"] = value;
            }
        }
        
        public string InstanceName {
            get {
                // Null when unset or not held as a string.
                return this.ManagementObject["InstanceName"] as string;
            }
            set {
                this.ManagementObject["InstanceName"] = value;
            }
        }
        
        public MSVerifierIrpLogInformation(ManagementObject obj) : 
                base() {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a list of all the existing MSVerifierIrpLogInformation instances.
        /// </summary>
        public static System.Collections.Generic.IList<MSVerifierIrpLogInformation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<MSVerifierIrpLogInformation> arr = new List<MSVerifierIrpLogInformation>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            // With no filter, every instance of the class is returned.
            string wmiQuery = "select * from MSVerifierIrpLogInformation";
            if ( (! string.IsNullOrEmpty(filter)) ) {
                // For example, filter "DeviceType = 7" gives "select * from
                // MSVerifierIrpLogInformation where DeviceType = 7".
                wmiQuery = (wmiQuery + (" where " + filter));
            }
            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout counts minutes for the search.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get()) {
				arr.Add(new MSVerifierIrpLogInformation(m));
            }
            // Empty, not null, when nothing matches.
            return arr;
        }
    }
}
