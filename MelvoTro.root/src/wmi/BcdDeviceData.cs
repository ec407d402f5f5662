/*
 * Wraps one BcdDeviceData object from root\WMI, with typed access to its AdditionalOptions text
 * and DeviceType number. GetInstances connects to the namespace, queries it with an optional WQL
 * condition and returns one wrapper per result.
 */
namespace MelvoTro.root.wmi {
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    public class BcdDeviceData {
        
        
        public ManagementObject ManagementObject { get; set; }
        
        public string AdditionalOptions {
            get {
                // Gives null when the value is null or is not stored as a string.
                return this.ManagementObject["AdditionalOptions"] as string;
            }
            set {
                this.ManagementObject["AdditionalOptions"] = value;
            }
        }
        
        public uint? DeviceType {
            get {
                // The as cast gives null for a missing value and for any value not boxed as a
                // uint.
                return this.ManagementObject["DeviceType"] as uint?;
            }
            set {
                this.ManagementObject["DeviceType"] = value;
            }
        }
        
        public BcdDeviceData(ManagementObject obj) : 
                base() {
            // Stores the object as given; the wrapper keeps a reference to it and does not copy
            // its values.
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a list of all the existing BcdDeviceData instances.
        /// </summary>
        public static System.Collections.Generic.IList<BcdDeviceData> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<BcdDeviceData> arr = new List<BcdDeviceData>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // A failure to reach or open the namespace surfaces here as an exception, so the
            // caller gets no partial list.
            scope.Connect();
            string wmiQuery = "select * from BcdDeviceData";
            if ( (! string.IsNullOrEmpty(filter)) ) {
                // With no filter, every instance of the class is returned.
                wmiQuery = (wmiQuery + (" where " + filter));
            }
            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The third constructor argument is seconds and the second is minutes, so
            // connectTimeout counts minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get()) {
                arr.Add(new BcdDeviceData(m));
            }
            return arr;
        }
    }
}
