/*
 * Exposes the Active, InstanceName and NdisCurrentPacketFilter values of
 * MSNdis_CurrentPacketFilter objects from Root\WMI. Each instance wraps one ManagementObject and
 * every property is a thin indexer over it, so replacing ManagementObject retargets all of them at
 * once. Instances come from GetInstances, which connects, queries the class with an optional WQL
 * condition, and wraps each result.
 */
namespace MelvoTro.root.wmi {
    public class MSNdis_CurrentPacketFilter {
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

        public System.UInt32? NdisCurrentPacketFilter {
            get {
                // Unset values and values that are not a UInt32 both read as null, so null does
                // not mean zero.
                return ManagementObject["NdisCurrentPacketFilter"] as System.UInt32?;
            }
            set {
                // Assignment changes only the in-memory ManagementObject; WMI sees it only after
                // Put is called on that object.
                ManagementObject["NdisCurrentPacketFilter"] = value;
            }
        }


        public MSNdis_CurrentPacketFilter(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }


        public static System.Collections.Generic.IList<MSNdis_CurrentPacketFilter> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<MSNdis_CurrentPacketFilter> ret = new System.Collections.Generic.List<MSNdis_CurrentPacketFilter>();
            // For computerName "host1" the path is \\host1\Root\WMI. Connect opens the scope
            // before the query is built, so an unreachable machine fails here.
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            managementScope.Connect();
            string queryString = "select * from MSNdis_CurrentPacketFilter";
            if(!System.String.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);
            System.Management.ManagementObjectSearcher mos = new System.Management.ManagementObjectSearcher(managementScope, objectQuery);
            mos.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // If the query matches nothing, the loop never runs and an empty list is returned, not
            // null.
            foreach(System.Management.ManagementObject obj in mos.Get()) {
                ret.Add(new MSNdis_CurrentPacketFilter(obj));
            }

            return ret;
        }
    }
}
