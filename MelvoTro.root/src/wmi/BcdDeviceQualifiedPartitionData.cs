namespace MelvoTro.root.wmi {
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// Wraps one BcdDeviceQualifiedPartitionData object from root\WMI. It exposes
    /// AdditionalOptions, DeviceType, DiskSignature, PartitionIdentifier and PartitionStyle.
    /// GetInstances opens the namespace, runs a WQL select with an optional where clause, and wraps
    /// every result. The searcher and the result collection are disposed inside using blocks after
    /// the wrappers are built. Setters change only the local object.
    /// </summary>
    public class BcdDeviceQualifiedPartitionData {

        public ManagementObject ManagementObject { get; set; }
        
        public string AdditionalOptions {
            get {
                return this.ManagementObject["AdditionalOptions"] as string;
            }
            set {
                this.ManagementObject["AdditionalOptions"] = value;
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
        
        public string DiskSignature {
            get {
                // Read as a string; if WMI stores this value as another type, the as cast gives
                // null.
                return this.ManagementObject["DiskSignature"] as string;
            }
            set {
                this.ManagementObject["DiskSignature"] = value;
            }
        }
        
        public string PartitionIdentifier {
            get {
                // Null when the identifier is unset or not held as a string.
                return this.ManagementObject["PartitionIdentifier"] as string;
            }
            set {
                this.ManagementObject["PartitionIdentifier"] = value;
            }
        }
        
        public uint? PartitionStyle {
            get {
                // Null unless the value is boxed as a uint; no numeric conversion is attempted.
                return this.ManagementObject["PartitionStyle"] as uint?;
            }
            set {
                this.ManagementObject["PartitionStyle"] = value;
            }
        }
        
        public BcdDeviceQualifiedPartitionData(ManagementObject obj) : 
                base() {
            // The argument is stored without a null check.
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Returns a list of all the existing BcdDeviceQualifiedPartitionData instances.
        /// </summary>
        public static System.Collections.Generic.IList<BcdDeviceQualifiedPartitionData> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<BcdDeviceQualifiedPartitionData> arr = new List<BcdDeviceQualifiedPartitionData>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            // With an empty or null filter, every instance is returned.
            string wmiQuery = "select * from BcdDeviceQualifiedPartitionData";
            if ( (! string.IsNullOrEmpty(filter)) ) {
                // The condition is pasted in as WQL, e.g. filter "PartitionStyle = 1" gives "...
                // where PartitionStyle = 1".
                wmiQuery = (wmiQuery + (" where " + filter));
            }
            ObjectQuery query = new ObjectQuery(wmiQuery);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query)) {
                // The search is limited to connectTimeout minutes.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // Both the collection and the searcher are released when enumeration ends or
                // throws.
                using (ManagementObjectCollection results = searcher.Get()) {
                    foreach (ManagementObject m in results) {
                        arr.Add(new BcdDeviceQualifiedPartitionData(m));
                    }
                }
            }
            // Never null; an empty list means no matches.
            return arr;
        }
    }
}
