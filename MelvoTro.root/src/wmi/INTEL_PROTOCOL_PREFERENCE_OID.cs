namespace MelvoTro.root.wmi {
    using System;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// Wraps one INTEL_PROTOCOL_PREFERENCE_OID object from root\WMI and exposes Active, BandType,
    /// InstanceName and ModulationType. GetInstances opens the namespace, runs a WQL select, adds
    /// the filter as a where clause if one is given, and wraps each result. Getters read the
    /// wrapped object each time, and setters change only the local copy.
    /// </summary>
    public class INTEL_PROTOCOL_PREFERENCE_OID {

        public ManagementObject ManagementObject { get; set; }
        
        public bool? Active {
            get {
                // Gives null when Active is unset or not boxed as a bool.
                return this.ManagementObject["Active"] as bool?;
            }
            set {
                this.ManagementObject["Active"] = value;
            }
        }
        
        public byte? BandType {
            get {
                // The as cast does no numeric conversion, so a value boxed as any type other than
                // byte reads as null.
                return this.ManagementObject["BandType"] as byte?;
            }
            set {
                this.ManagementObject["BandType"] = value;
            }
        }
        
        public string InstanceName {
            get {
                // Null when unset or when the stored value is not a string.
                return this.ManagementObject["InstanceName"] as string;
            }
            set {
                this.ManagementObject["InstanceName"] = value;
            }
        }
        
        public byte? ModulationType {
            get {
                // Read the same way as BandType: only a boxed byte gives a value.
                return this.ManagementObject["ModulationType"] as byte?;
            }
            set {
                this.ManagementObject["ModulationType"] = value;
            }
        }
        
        public INTEL_PROTOCOL_PREFERENCE_OID(ManagementObject obj) : 
                base() {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a list of all the existing INTEL_PROTOCOL_PREFERENCE_OID instances.
        /// </summary>
        public static System.Collections.Generic.IList<INTEL_PROTOCOL_PREFERENCE_OID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<INTEL_PROTOCOL_PREFERENCE_OID> arr = new List<INTEL_PROTOCOL_PREFERENCE_OID>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            // The class name in the query must match the wrapper type used in the loop.
            string wmiQuery = "select * from INTEL_PROTOCOL_PREFERENCE_OID";
            if ( (! string.IsNullOrEmpty(filter)) ) {
                // For example, filter "Active = TRUE" gives "select * from
                // INTEL_PROTOCOL_PREFERENCE_OID where Active = TRUE".
                wmiQuery = (wmiQuery + (" where " + filter));
            }
            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(0, connectTimeout, 0) counts minutes, so 20 gives 20 minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get()) {
                arr.Add(new INTEL_PROTOCOL_PREFERENCE_OID(m));
            }
            // An empty list, not null, is returned when there are no instances.
            return arr;
        }
    }
}
