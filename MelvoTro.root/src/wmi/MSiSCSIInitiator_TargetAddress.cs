/*
 * Wraps MSiSCSIInitiator_TargetAddress objects from Root\WMI, exposing OSBusNumber, OSDeviceName,
 * OSLunNumber and OSTargetNumber as nullable properties that read and write through
 * ManagementObject. GetInstances opens a scope on the chosen machine, selects the class with an
 * optional condition, and wraps each result. It releases the searcher and the result collection
 * through using blocks.
 */
namespace MelvoTro.root.wmi {
    public class MSiSCSIInitiator_TargetAddress {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.UInt32? OSBusNumber {
            get {
                return ManagementObject["OSBusNumber"] as System.UInt32?;
            }
            set {
                ManagementObject["OSBusNumber"] = value;
            }
        }

        /// <summary>
        /// The string cast returns null for an unset value or one that is not a string.
        /// </summary>
        public System.String OSDeviceName {
            get {
                return ManagementObject["OSDeviceName"] as System.String;
            }
            set {
                ManagementObject["OSDeviceName"] = value;
            }
        }

        public System.UInt32? OSLunNumber {
            get {
                return ManagementObject["OSLunNumber"] as System.UInt32?;
            }
            set {
                ManagementObject["OSLunNumber"] = value;
            }
        }

        /// <summary>
        /// The numeric members read as null when unset, so null is distinct from 0.
        /// </summary>
        public System.UInt32? OSTargetNumber {
            get {
                return ManagementObject["OSTargetNumber"] as System.UInt32?;
            }
            set {
                ManagementObject["OSTargetNumber"] = value;
            }
        }


        /// <summary>
        /// obj is kept without a null check; a null obj makes every property access throw
        /// NullReferenceException.
        /// </summary>
        public MSiSCSIInitiator_TargetAddress(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }


        public static System.Collections.Generic.IList<MSiSCSIInitiator_TargetAddress> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<MSiSCSIInitiator_TargetAddress> ret = new System.Collections.Generic.List<MSiSCSIInitiator_TargetAddress>();
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            managementScope.Connect();
            string queryString = "select * from MSiSCSIInitiator_TargetAddress";
            if(!System.String.IsNullOrEmpty(filter)) {
                // A null or empty filter leaves the query as select * with no where clause.
                queryString += " where " + filter;
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);
            using(System.Management.ManagementObjectSearcher mos = new System.Management.ManagementObjectSearcher(managementScope, objectQuery)) {
                // connectTimeout counts minutes: 20 gives the search a 20-minute limit.
                mos.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using(System.Management.ManagementObjectCollection results = mos.Get()) {
                    foreach(System.Management.ManagementObject obj in results) {
                        ret.Add(new MSiSCSIInitiator_TargetAddress(obj));
                    }
                }
            }

            return ret;
        }
    }
}
