/*
 * Wraps one WMI object of the Root\WMI class INTEL_PROP_AUTHENTICATION_MODE_OID and exposes its
 * Active, AuthenticationMode and InstanceName values as typed properties. Each property reads and
 * writes straight through the shared ManagementObject. GetInstances is the entry point: it
 * connects to a machine, runs a select over the class with an optional condition, and wraps each
 * returned object through the constructor.
 */
namespace MelvoTro.root.wmi {
    public class INTEL_PROP_AUTHENTICATION_MODE_OID {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Boolean? Active {
            get {
                // The as cast gives null both when the value is unset and when WMI stores
                // something other than a bool.
                return ManagementObject["Active"] as System.Boolean?;
            }
            set {
                ManagementObject["Active"] = value;
            }
        }

        public System.UInt32? AuthenticationMode {
            get {
                return ManagementObject["AuthenticationMode"] as System.UInt32?;
            }
            set {
                ManagementObject["AuthenticationMode"] = value;
            }
        }

        public System.String InstanceName {
            get {
                return ManagementObject["InstanceName"] as System.String;
            }
            set {
                ManagementObject["InstanceName"] = value;
            }
        }


        public INTEL_PROP_AUTHENTICATION_MODE_OID(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }


        /// <summary>
        /// A computerName of "." targets the local machine, and connectTimeout counts minutes, so
        /// the default 20 gives a 20-minute limit.
        /// </summary>
        public static System.Collections.Generic.IList<INTEL_PROP_AUTHENTICATION_MODE_OID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<INTEL_PROP_AUTHENTICATION_MODE_OID> ret = new System.Collections.Generic.List<INTEL_PROP_AUTHENTICATION_MODE_OID>();
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            managementScope.Connect();
            string queryString = "select * from INTEL_PROP_AUTHENTICATION_MODE_OID";
            if(!System.String.IsNullOrEmpty(filter)) {
                // The filter is appended verbatim as a WQL condition: "Active = TRUE" gives select
                // * from INTEL_PROP_AUTHENTICATION_MODE_OID where Active = TRUE.
                queryString += " where " + filter;
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);
            System.Management.ManagementObjectSearcher mos = new System.Management.ManagementObjectSearcher(managementScope, objectQuery);
            mos.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach(System.Management.ManagementObject obj in mos.Get()) {
                ret.Add(new INTEL_PROP_AUTHENTICATION_MODE_OID(obj));
            }

            return ret;
        }
    }
}
