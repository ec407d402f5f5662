namespace MelvoTro.root.wmi {
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// Wraps one BcdDevicePartitionData object from root\WMI, with AdditionalOptions, DeviceType
    /// and Path as properties. GetInstances connects, queries with an optional condition and wraps
    /// each result. Unlike the plain enumeration pattern, it disposes the searcher and the result
    /// collection once the wrappers are built.
    /// </summary>
    public class BcdDevicePartitionData {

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
        
        public string Path {
            get {
                // Null when Path is unset or holds a type other than string.
                return this.ManagementObject["Path"] as string;
            }
            set {
                this.ManagementObject["Path"] = value;
            }
        }
        
        public BcdDevicePartitionData(ManagementObject obj) : 
                base() {
            // The wrapper keeps a reference to this object and does not copy its values.
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a list of all the existing BcdDevicePartitionData instances.
        /// </summary>
        public static System.Collections.Generic.IList<BcdDevicePartitionData> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<BcdDevicePartitionData> arr = new List<BcdDevicePartitionData>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connection failures throw here, before the searcher is created.
            scope.Connect();
            string wmiQuery = "select * from BcdDevicePartitionData";
            if ( (! string.IsNullOrEmpty(filter)) ) {
                wmiQuery = (wmiQuery + (" where " + filter));
            }
            ObjectQuery query = new ObjectQuery(wmiQuery);
            // The using block disposes the searcher even if enumeration throws.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query)) {
                // connectTimeout counts minutes because it is the middle TimeSpan argument.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // Disposing the collection happens only after the loop has added every wrapper to
                // arr.
                using (ManagementObjectCollection results = searcher.Get()) {
                    foreach (ManagementObject m in results) {
                        arr.Add(new BcdDevicePartitionData(m));
                    }
                }
            }
            // The list is empty when no instance matched.
            return arr;
        }
    }
}
