namespace MelvoTro.root.wmi {
    using System;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// Wraps one BcdDeviceLocateStringData object from root\WMI and exposes AdditionalOptions,
    /// DeviceType, Path and Type. GetInstances connects to the namespace and runs a WQL select,
    /// narrowed when a filter is given, and wraps each result. Getters read the wrapped object each
    /// time, and setters change only that local object.
    /// </summary>
    public class BcdDeviceLocateStringData {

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
                // Gives null when Path is unset or not stored as a string.
                return this.ManagementObject["Path"] as string;
            }
            set {
                // Only the local object changes; the value reaches WMI only if a caller commits
                // it.
                this.ManagementObject["Path"] = value;
            }
        }
        
        public uint? Type {
            get {
                // Any value not boxed as a uint reads as null.
                return this.ManagementObject["Type"] as uint?;
            }
            set {
                this.ManagementObject["Type"] = value;
            }
        }
        
        public BcdDeviceLocateStringData(ManagementObject obj) : 
                base() {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a list of all the existing BcdDeviceLocateStringData instances.
        /// </summary>
        public static System.Collections.Generic.IList<BcdDeviceLocateStringData> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<BcdDeviceLocateStringData> arr = new List<BcdDeviceLocateStringData>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            // The class name in the query must match the wrapper built in the loop.
            string wmiQuery = "select * from BcdDeviceLocateStringData";
            if ( (! string.IsNullOrEmpty(filter)) ) {
                // For example, filter "DeviceType = 2" gives "select * from
                // BcdDeviceLocateStringData where DeviceType = 2".
                wmiQuery = (wmiQuery + (" where " + filter));
            }
            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout is read as minutes for the search.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get()) {
                arr.Add(new BcdDeviceLocateStringData(m));
            }
            // Returns an empty list, not null, when nothing matches.
            return arr;
        }
    }
}
