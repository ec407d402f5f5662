namespace MelvoTro.root.wmi {
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// Wraps one BcdDeviceLocateData object from root\WMI, with AdditionalOptions, DeviceType and
    /// Type exposed as nullable properties. GetInstances opens \\computer\Root\WMI, runs "select *
    /// from BcdDeviceLocateData" with an optional where clause, and wraps every object returned.
    /// </summary>
    public class BcdDeviceLocateData {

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
                // A value boxed as any integer type other than uint reads as null.
                return this.ManagementObject["DeviceType"] as uint?;
            }
            set {
                this.ManagementObject["DeviceType"] = value;
            }
        }
        
        public uint? Type {
            get {
                // Read separately from DeviceType, and nothing here keeps the two values in step.
                return this.ManagementObject["Type"] as uint?;
            }
            set {
                // Writes only to the in-memory object; nothing in this class commits it with Put.
                this.ManagementObject["Type"] = value;
            }
        }
        
        public BcdDeviceLocateData(ManagementObject obj) : 
                base() {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a list of all the existing BcdDeviceLocateData instances.
        /// </summary>
        public static System.Collections.Generic.IList<BcdDeviceLocateData> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<BcdDeviceLocateData> arr = new List<BcdDeviceLocateData>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string wmiQuery = "select * from BcdDeviceLocateData";
            // IsNullOrEmpty treats both null and "" as no filter, so either one returns all
            // instances.
            if ( (! string.IsNullOrEmpty(filter)) ) {
                wmiQuery = (wmiQuery + (" where " + filter));
            }
            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The timeout is applied in minutes to the search, not to the Connect call before it.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get()) {
                arr.Add(new BcdDeviceLocateData(m));
            }
            // An empty list means no instance matched; it is never null.
            return arr;
        }
    }
}
