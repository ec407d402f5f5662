namespace MelvoTro.root.wmi {
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// Wraps one BcdDeviceUnknownData object from root\WMI and exposes AdditionalOptions,
    /// DeviceType and a byte array Data. GetInstances connects, queries with an optional condition,
    /// and wraps each result inside using blocks that dispose the searcher and the collection
    /// afterwards. Data is converted on read by a helper in the cimv2 namespace, while the other
    /// getters use as casts.
    /// </summary>
    public class BcdDeviceUnknownData {

        public ManagementObject ManagementObject { get; set; }
        
        public string AdditionalOptions {
            get {
                return this.ManagementObject["AdditionalOptions"] as string;
            }
            set {
                this.ManagementObject["AdditionalOptions"] = value;
            }
        }
        
        public byte?[] Data {
            get {
                // The raw value is handed to CIM_VolatileStorage.ToNullableByteArray, so the shape
                // of the result depends on that helper, not on this class.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(this.ManagementObject["Data"]);
            }
            set {
                // The byte?[] array is stored as given, with no conversion back to a plain byte
                // array.
                this.ManagementObject["Data"] = value;
            }
        }
        
        public uint? DeviceType {
            get {
                // Null when unset or not boxed as a uint.
                return this.ManagementObject["DeviceType"] as uint?;
            }
            set {
                this.ManagementObject["DeviceType"] = value;
            }
        }
        
        public BcdDeviceUnknownData(ManagementObject obj) : 
                base() {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a list of all the existing BcdDeviceUnknownData instances.
        /// </summary>
        public static System.Collections.Generic.IList<BcdDeviceUnknownData> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<BcdDeviceUnknownData> arr = new List<BcdDeviceUnknownData>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connection errors throw here, before the query is built.
            scope.Connect();
            string wmiQuery = "select * from BcdDeviceUnknownData";
            if ( (! string.IsNullOrEmpty(filter)) ) {
                wmiQuery = (wmiQuery + (" where " + filter));
            }
            ObjectQuery query = new ObjectQuery(wmiQuery);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query)) {
                // connectTimeout is applied as minutes to the search only.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // The collection is disposed after the loop, once every wrapper is in arr.
                using (ManagementObjectCollection results = searcher.Get()) {
                    foreach (ManagementObject m in results) {
                        arr.Add(new BcdDeviceUnknownData(m));
                    }
                }
            }
            return arr;
        }
    }
}
