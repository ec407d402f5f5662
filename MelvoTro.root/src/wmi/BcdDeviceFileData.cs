namespace MelvoTro.root.wmi {
    using System;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// Wraps one BcdDeviceFileData object from root\WMI. It exposes AdditionalOptions, DeviceType,
    /// Path and an uncast Parent value as properties. GetInstances queries the namespace and wraps
    /// each result. Getters read the wrapped object on every access, and setters change only that
    /// local object.
    /// </summary>
    public class BcdDeviceFileData {
        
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
        
        /// <summary>
        /// Returned without any cast, so whatever WMI holds here, such as an embedded object,
        /// reaches the caller as a plain object that the caller must cast.
        /// </summary>
        public object Parent {
            get {
                return this.ManagementObject["Parent"];
            }
            set {
                // Passes any object straight to the underlying property, with no type check in
                // this class.
                this.ManagementObject["Parent"] = value;
            }
        }
        
        public string Path {
            get {
                // Null when unset or when the stored value is not a string.
                return this.ManagementObject["Path"] as string;
            }
            set {
                this.ManagementObject["Path"] = value;
            }
        }
        
        public BcdDeviceFileData(ManagementObject obj) : 
                base() {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a list of all the existing BcdDeviceFileData instances.
        /// </summary>
        public static System.Collections.Generic.IList<BcdDeviceFileData> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<BcdDeviceFileData> arr = new List<BcdDeviceFileData>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            // The WQL class name must match the wrapper, because each result is wrapped as
            // BcdDeviceFileData without any check.
            string wmiQuery = "select * from BcdDeviceFileData";
            if ( (! string.IsNullOrEmpty(filter)) ) {
                wmiQuery = (wmiQuery + (" where " + filter));
            }
            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout counts minutes; the default of 20 gives 20 minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // Each enumerated result becomes one wrapper, in the order the searcher yields them.
            foreach (ManagementObject m in searcher.Get()) {
                arr.Add(new BcdDeviceFileData(m));
            }
            return arr;
        }
    }
}
