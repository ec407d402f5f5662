/*
 * Exposes the Active flag, InstanceName and session parameters of MSiSCSI_HBASessionConfig WMI
 * objects: burst lengths, maximum outstanding R2T, maximum receive data segment length, and the
 * ImmediateData and InitialR2T booleans. Each property is a nullable indexer over the shared
 * ManagementObject, so null means unset or of another type. GetInstances connects to Root\WMI on
 * the chosen machine, runs the select with an optional condition, and wraps every result.
 */
namespace MelvoTro.root.wmi {
    public class MSiSCSI_HBASessionConfig {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Boolean? Active {
            get {
                return ManagementObject["Active"] as System.Boolean?;
            }
            set {
                ManagementObject["Active"] = value;
            }
        }

        public System.UInt32? FirstBurstLength {
            get {
                return ManagementObject["FirstBurstLength"] as System.UInt32?;
            }
            set {
                ManagementObject["FirstBurstLength"] = value;
            }
        }

        /// <summary>
        /// Boolean members read as null when unset, so null must not be treated as false.
        /// </summary>
        public System.Boolean? ImmediateData {
            get {
                return ManagementObject["ImmediateData"] as System.Boolean?;
            }
            set {
                ManagementObject["ImmediateData"] = value;
            }
        }

        public System.Boolean? InitialR2T {
            get {
                return ManagementObject["InitialR2T"] as System.Boolean?;
            }
            set {
                // Assigning null writes a null value into the local object; nothing reaches WMI
                // until Put is called on ManagementObject.
                ManagementObject["InitialR2T"] = value;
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

        public System.UInt32? MaxBurstLength {
            get {
                return ManagementObject["MaxBurstLength"] as System.UInt32?;
            }
            set {
                ManagementObject["MaxBurstLength"] = value;
            }
        }

        public System.UInt32? MaxOutstandingR2T {
            get {
                return ManagementObject["MaxOutstandingR2T"] as System.UInt32?;
            }
            set {
                ManagementObject["MaxOutstandingR2T"] = value;
            }
        }

        /// <summary>
        /// Like the other UInt32 members, a value of any other type reads as null rather than being
        /// converted.
        /// </summary>
        public System.UInt32? MaxRecvDataSegmentLength {
            get {
                return ManagementObject["MaxRecvDataSegmentLength"] as System.UInt32?;
            }
            set {
                ManagementObject["MaxRecvDataSegmentLength"] = value;
            }
        }


        /// <summary>
        /// No null check: a null obj makes every property access throw NullReferenceException.
        /// </summary>
        public MSiSCSI_HBASessionConfig(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }


        /// <summary>
        /// computerName "." is the local machine, and filter must be WQL condition text or empty.
        /// </summary>
        public static System.Collections.Generic.IList<MSiSCSI_HBASessionConfig> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<MSiSCSI_HBASessionConfig> ret = new System.Collections.Generic.List<MSiSCSI_HBASessionConfig>();
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            managementScope.Connect();
            string queryString = "select * from MSiSCSI_HBASessionConfig";
            if(!System.String.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);
            System.Management.ManagementObjectSearcher mos = new System.Management.ManagementObjectSearcher(managementScope, objectQuery);
            // TimeSpan(0, connectTimeout, 0) sets minutes, so connectTimeout 3 allows a
            // three-minute search.
            mos.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // If no object matches, an empty list is returned rather than null.
            foreach(System.Management.ManagementObject obj in mos.Get()) {
                ret.Add(new MSiSCSI_HBASessionConfig(obj));
            }

            return ret;
        }
    }
}
