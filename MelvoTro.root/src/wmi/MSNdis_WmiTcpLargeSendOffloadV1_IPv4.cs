/*
 * Wraps MSNdis_WmiTcpLargeSendOffloadV1_IPv4 objects, exposing Encapsulation, IpOptions,
 * MaxOffLoadSize, MinSegmentCount and TcpOptions as nullable UInt32 values read and written
 * through ManagementObject. GetInstances connects to Root\WMI on the chosen machine, selects the
 * class with an optional WQL condition, and wraps each result. It disposes the searcher and result
 * collection once the list is filled.
 */
namespace MelvoTro.root.wmi {
    public class MSNdis_WmiTcpLargeSendOffloadV1_IPv4 {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.UInt32? Encapsulation {
            get {
                return ManagementObject["Encapsulation"] as System.UInt32?;
            }
            set {
                ManagementObject["Encapsulation"] = value;
            }
        }

        public System.UInt32? IpOptions {
            get {
                return ManagementObject["IpOptions"] as System.UInt32?;
            }
            set {
                ManagementObject["IpOptions"] = value;
            }
        }

        /// <summary>
        /// The getter never converts: a value stored as another integer type reads as null, not as
        /// a widened number.
        /// </summary>
        public System.UInt32? MaxOffLoadSize {
            get {
                return ManagementObject["MaxOffLoadSize"] as System.UInt32?;
            }
            set {
                // Writing changes only the local ManagementObject until Put is called on it.
                ManagementObject["MaxOffLoadSize"] = value;
            }
        }

        public System.UInt32? MinSegmentCount {
            get {
                return ManagementObject["MinSegmentCount"] as System.UInt32?;
            }
            set {
                ManagementObject["MinSegmentCount"] = value;
            }
        }

        public System.UInt32? TcpOptions {
            get {
                return ManagementObject["TcpOptions"] as System.UInt32?;
            }
            set {
                ManagementObject["TcpOptions"] = value;
            }
        }


        public MSNdis_WmiTcpLargeSendOffloadV1_IPv4(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }


        /// <summary>
        /// computerName "." means the local machine; connectTimeout is in minutes and limits the
        /// search, not the Connect call.
        /// </summary>
        public static System.Collections.Generic.IList<MSNdis_WmiTcpLargeSendOffloadV1_IPv4> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<MSNdis_WmiTcpLargeSendOffloadV1_IPv4> ret = new System.Collections.Generic.List<MSNdis_WmiTcpLargeSendOffloadV1_IPv4>();
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            managementScope.Connect();
            string queryString = "select * from MSNdis_WmiTcpLargeSendOffloadV1_IPv4";
            if(!System.String.IsNullOrEmpty(filter)) {
                // The filter is inserted verbatim, so "MinSegmentCount > 2" yields select * from
                // MSNdis_WmiTcpLargeSendOffloadV1_IPv4 where MinSegmentCount > 2.
                queryString += " where " + filter;
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);
            using(System.Management.ManagementObjectSearcher mos = new System.Management.ManagementObjectSearcher(managementScope, objectQuery)) {
                mos.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                // The collection is disposed after every object has been wrapped, and an empty
                // result returns an empty list.
                using(System.Management.ManagementObjectCollection results = mos.Get()) {
                    foreach(System.Management.ManagementObject obj in results) {
                        ret.Add(new MSNdis_WmiTcpLargeSendOffloadV1_IPv4(obj));
                    }
                }
            }

            return ret;
        }
    }
}
