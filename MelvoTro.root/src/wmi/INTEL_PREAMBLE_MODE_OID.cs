namespace MelvoTro.root.wmi {
    
    /// <summary>
    /// https://docs.microsoft.com/en-us/previous-versions/windows/desktop/fcadapterwmi/intel-preamble-mode-oid
    /// </summary>
    public class INTEL_PREAMBLE_MODE_OID {
    
        /// <summary>
        /// Create a new INTEL_PREAMBLE_MODE_OID object.
        /// </summary>
        /// <param name="obj">ManagementObject.</param>
        public INTEL_PREAMBLE_MODE_OID(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Gets the underlying ManagementObject.
        /// </summary>
        public System.Management.ManagementObject ManagementObject {
            get;
            set;
        }

        /// <summary>
        /// Retrieve all instances of INTEL_PREAMBLE_MODE_OID classes.
        /// </summary>
        /// <param name="computerName">Computer to connect. Default is local computer.</param>
        /// <param name="filter">Filter clause(without "where" keyword) to limit instances.</param>
        /// <param name="connectTimeout">Connection timeout in minutes. Default is 20 minutes.</param>
        /// <returns>INTEL_PREAMBLE_MODE_OID classes collection.</returns>
        public static System.Collections.Generic.IList<INTEL_PREAMBLE_MODE_OID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<INTEL_PREAMBLE_MODE_OID> retVal = new System.Collections.Generic.List<INTEL_PREAMBLE_MODE_OID>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(("\\\\" 
                            + (computerName + "\\Root\\WMI")));
            scope.Connect();
            string subpath = "select * from INTEL_PREAMBLE_MODE_OID";
            if (!System.String.IsNullOrEmpty(filter)) {
                subpath = subpath + " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(subpath);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0); // timeout = default 20 minutes
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                retVal.Add(new INTEL_PREAMBLE_MODE_OID(obj));
            }
            return retVal;
        }
    
        /// <summary>
        /// INTEL_PREAMBLE_MODE_OID.Active.
        /// </summary>
        /// <value>WmiGenericLib.Boolean value for <c>Active</c>.</value>
        [System.ComponentModel.DescriptionAttribute("INTEL_PREAMBLE_MODE_OID.Active")]
        public System.Nullable<bool> Active {
            get {
                return (ManagementObject.Properties["Active"].Value as System.Nullable<bool>);
            }
            set {
                ManagementObject.Properties["Active"].Value = value;
            }
        }
    
        /// <summary>
        /// INTEL_PREAMBLE_MODE_OID.InstanceName.
        /// </summary>
        /// <value>System.String value for <c>InstanceName</c>.</value>
        [System.ComponentModel.DescriptionAttribute("INTEL_PREAMBLE_MODE_OID.InstanceName")]
        public string InstanceName {
            get {
                return (ManagementObject.Properties["InstanceName"].Value as string);
            }
            set {
                ManagementObject.Properties["InstanceName"].Value = value;
            }
        }
    
        /// <summary>
        /// INTEL_PREAMBLE_MODE_OID.PreambleMode.
        /// </summary>
        /// <value>WmiGenericLib.UInt32 value for <c>PreambleMode</c>.</value>
        [System.ComponentModel.DescriptionAttribute("INTEL_PREAMBLE_MODE_OID.PreambleMode")]
        public System.Nullable<uint> PreambleMode {
            get {
                return (ManagementObject.Properties["PreambleMode"].Value as System.Nullable<uint>);
            }
            set {
                ManagementObject.Properties["PreambleMode"].Value = value;
            }
        }
    }
}
