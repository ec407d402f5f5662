namespace MelvoTro.root.wmi {
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// Wraps one MSFC_FibrePortHBAAttributes object from root\WMI and exposes Active, Attributes,
    /// HBAStatus, InstanceName and UniquePortId. GetInstances connects, runs a WQL select with an
    /// optional condition and wraps each result. Attributes is returned uncast, and the other
    /// values are read through as casts that give null on a type mismatch. Setters write only to
    /// the local object.
    /// </summary>
    public class MSFC_FibrePortHBAAttributes {
        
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
        
        public object Attributes {
            get {
                // No cast is applied, so an embedded object comes back as a bare object for the
                // caller to cast.
                return this.ManagementObject["Attributes"];
            }
            set {
                // Any object is forwarded unchanged to the underlying property.
                this.ManagementObject["Attributes"] = value;
            }
        }
        
        public uint? HBAStatus {
            get {
                // Only a boxed uint gives a value; anything else reads as null.
                return this.ManagementObject["HBAStatus"] as uint?;
            }
            set {
                this.ManagementObject["HBAStatus"] = value;
            }
        }
        
        public string InstanceName {
            get {
                return this.ManagementObject["InstanceName"] as string;
            }
            set {
                this.ManagementObject["InstanceName"] = value;
            }
        }
        
        public System.UInt64? UniquePortId {
            get {
                // Needs a boxed UInt64; a value stored as a narrower integer type reads as null,
                // because as does no widening.
                return this.ManagementObject["UniquePortId"] as System.UInt64?;
            }
            set {
                this.ManagementObject["UniquePortId"] = value;
            }
        }
        
        public MSFC_FibrePortHBAAttributes(ManagementObject obj) : 
                base() {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a list of all the existing MSFC_FibrePortHBAAttributes instances.
        /// </summary>
        public static System.Collections.Generic.IList<MSFC_FibrePortHBAAttributes> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<MSFC_FibrePortHBAAttributes> arr = new List<MSFC_FibrePortHBAAttributes>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connection failures throw here, so no partial list is returned.
            scope.Connect();
            string wmiQuery = "select * from MSFC_FibrePortHBAAttributes";
            if ( (! string.IsNullOrEmpty(filter)) ) {
                // The filter is appended as raw WQL, e.g. "Active = TRUE".
                wmiQuery = (wmiQuery + (" where " + filter));
            }
            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The limit is in minutes and applies to the search, not the connection.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get()) {
                arr.Add(new MSFC_FibrePortHBAAttributes(m));
            }
            return arr;
        }
    }
}
