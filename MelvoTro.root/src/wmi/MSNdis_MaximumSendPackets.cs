/*
 * Exposes the NdisMaximumSendPackets value of each MSNdis_MaximumSendPackets WMI object, together
 * with its Active flag and InstanceName, as nullable properties read and written through
 * ManagementObject. GetInstances connects to Root\WMI on the chosen machine, selects the class
 * with an optional condition, and wraps each result.
 */
namespace MelvoTro.root.wmi {
    public class MSNdis_MaximumSendPackets {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Boolean? Active {
            get {
                return ManagementObject["Active"] as System.Boolean?;
            }
            set {
                ManagementObject["Active"] = value;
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

        public System.UInt32? NdisMaximumSendPackets {
            get {
                // Null means the value is unset or not a UInt32; it is never turned into zero.
                return ManagementObject["NdisMaximumSendPackets"] as System.UInt32?;
            }
            set {
                ManagementObject["NdisMaximumSendPackets"] = value;
            }
        }


        public MSNdis_MaximumSendPackets(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }


        /// <summary>
        /// A null or empty filter selects every instance; otherwise the filter must be valid WQL
        /// condition text.
        /// </summary>
        public static System.Collections.Generic.IList<MSNdis_MaximumSendPackets> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<MSNdis_MaximumSendPackets> ret = new System.Collections.Generic.List<MSNdis_MaximumSendPackets>();
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            managementScope.Connect();
            string queryString = "select * from MSNdis_MaximumSendPackets";
            if(!System.String.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);
            System.Management.ManagementObjectSearcher mos = new System.Management.ManagementObjectSearcher(managementScope, objectQuery);
            // TimeSpan(0, connectTimeout, 0) is hours, minutes, seconds, so connectTimeout 5 sets
            // a five-minute limit on the search, not on the Connect call.
            mos.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach(System.Management.ManagementObject obj in mos.Get()) {
                ret.Add(new MSNdis_MaximumSendPackets(obj));
            }

            return ret;
        }
    }
}
