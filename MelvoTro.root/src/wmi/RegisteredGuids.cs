namespace MelvoTro.root.wmi {
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// Wraps one RegisteredGuids object from root\WMI and exposes seven values: the bools Active
    /// and IsEnabled, the uints EnableFlags, EnableLevel, GuidType and LoggerId, and the string
    /// InstanceName. GetInstances connects, runs a WQL select with an optional where clause and
    /// wraps every result. Each getter reads the wrapped object on every call, and each setter
    /// changes only that local object, since nothing here calls Put.
    /// </summary>
    public class RegisteredGuids {
        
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
        
        public uint? EnableFlags {
            get {
                // Only a boxed uint gives a value; a value boxed as another integer type reads as
                // null.
                return this.ManagementObject["EnableFlags"] as uint?;
            }
            set {
                this.ManagementObject["EnableFlags"] = value;
            }
        }
        
        public uint? EnableLevel {
            get {
                // Read separately from EnableFlags, and nothing here relates the two.
                return this.ManagementObject["EnableLevel"] as uint?;
            }
            set {
                this.ManagementObject["EnableLevel"] = value;
            }
        }
        
        public uint? GuidType {
            get {
                return this.ManagementObject["GuidType"] as uint?;
            }
            set {
                this.ManagementObject["GuidType"] = value;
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
        
        public bool? IsEnabled {
            get {
                // A separate property from Active, and the two are never compared or synced here.
                return this.ManagementObject["IsEnabled"] as bool?;
            }
            set {
                this.ManagementObject["IsEnabled"] = value;
            }
        }
        
        public uint? LoggerId {
            get {
                // Null unless the value is boxed as a uint.
                return this.ManagementObject["LoggerId"] as uint?;
            }
            set {
                this.ManagementObject["LoggerId"] = value;
            }
        }
        
        public RegisteredGuids(ManagementObject obj) : 
                base() {
            // The argument is stored without a null check, so a null fails on first property
            // access.
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a list of all the existing RegisteredGuids instances.
        /// </summary>
        public static System.Collections.Generic.IList<RegisteredGuids> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<RegisteredGuids> arr = new List<RegisteredGuids>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // An unreachable host or denied access throws here, so the caller gets no partial
            // list.
            scope.Connect();
            string wmiQuery = "select * from RegisteredGuids";
            if ( (! string.IsNullOrEmpty(filter)) ) {
                // For example, filter "IsEnabled = TRUE" gives "select * from RegisteredGuids
                // where IsEnabled = TRUE".
                wmiQuery = (wmiQuery + (" where " + filter));
            }
            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout is read as minutes, and it is set after Connect, so it limits the
            // search only.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get()) {
                arr.Add(new RegisteredGuids(m));
            }
            // An empty list, not null, means no instances matched.
            return arr;
        }
    }
}
