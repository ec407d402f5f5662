/*
 * Wraps MSNdis_ReceiveQueueInfo objects from Root\WMI, exposing queue ids, sizes, state, type and
 * flags as nullable UInt32 properties and four more members as untyped objects. Every property
 * reads and writes through the one ManagementObject given to the constructor. GetInstances builds
 * the WQL query from the class name and an optional condition, runs it against the chosen machine,
 * and wraps each result. It disposes the searcher and the result collection through using blocks
 * once all results are wrapped.
 */
namespace MelvoTro.root.wmi {
    public class MSNdis_ReceiveQueueInfo {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.UInt32? Flags {
            get {
                return ManagementObject["Flags"] as System.UInt32?;
            }
            set {
                ManagementObject["Flags"] = value;
            }
        }

        /// <summary>
        /// Header, ProcessorAffinity, QueueName and VmName are returned with no cast, so the caller
        /// gets whatever object WMI stores and must check its type; the setter stores the given
        /// value unchanged.
        /// </summary>
        public System.Object Header {
            get {
                return ManagementObject["Header"];
            }
            set {
                ManagementObject["Header"] = value;
            }
        }

        public System.UInt32? LookaheadSize {
            get {
                return ManagementObject["LookaheadSize"] as System.UInt32?;
            }
            set {
                ManagementObject["LookaheadSize"] = value;
            }
        }

        public System.UInt32? MSIXTableEntry {
            get {
                return ManagementObject["MSIXTableEntry"] as System.UInt32?;
            }
            set {
                ManagementObject["MSIXTableEntry"] = value;
            }
        }

        public System.UInt32? NumSuggestedReceiveBuffers {
            get {
                return ManagementObject["NumSuggestedReceiveBuffers"] as System.UInt32?;
            }
            set {
                ManagementObject["NumSuggestedReceiveBuffers"] = value;
            }
        }

        public System.Object ProcessorAffinity {
            get {
                return ManagementObject["ProcessorAffinity"];
            }
            set {
                ManagementObject["ProcessorAffinity"] = value;
            }
        }

        /// <summary>
        /// Like every UInt32 member here, an unset value or a value of another type reads as null.
        /// </summary>
        public System.UInt32? QueueGroupId {
            get {
                return ManagementObject["QueueGroupId"] as System.UInt32?;
            }
            set {
                ManagementObject["QueueGroupId"] = value;
            }
        }

        public System.UInt32? QueueId {
            get {
                return ManagementObject["QueueId"] as System.UInt32?;
            }
            set {
                ManagementObject["QueueId"] = value;
            }
        }

        public System.Object QueueName {
            get {
                return ManagementObject["QueueName"];
            }
            set {
                ManagementObject["QueueName"] = value;
            }
        }

        public System.UInt32? QueueState {
            get {
                return ManagementObject["QueueState"] as System.UInt32?;
            }
            set {
                ManagementObject["QueueState"] = value;
            }
        }

        public System.UInt32? QueueType {
            get {
                return ManagementObject["QueueType"] as System.UInt32?;
            }
            set {
                ManagementObject["QueueType"] = value;
            }
        }

        public System.Object VmName {
            get {
                return ManagementObject["VmName"];
            }
            set {
                ManagementObject["VmName"] = value;
            }
        }


        /// <summary>
        /// obj is stored without a null check; if it is null, every later property access throws
        /// NullReferenceException.
        /// </summary>
        public MSNdis_ReceiveQueueInfo(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }


        public static System.Collections.Generic.IList<MSNdis_ReceiveQueueInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<MSNdis_ReceiveQueueInfo> ret = new System.Collections.Generic.List<MSNdis_ReceiveQueueInfo>();
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            managementScope.Connect();
            // With filter "QueueId = 0" the query becomes select * from MSNdis_ReceiveQueueInfo
            // where QueueId = 0.
            string queryString = "select * from MSNdis_ReceiveQueueInfo";
            if(!System.String.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);
            // The using blocks dispose the searcher and the returned collection when the loop
            // ends, even if it throws, after each ManagementObject has already been placed in ret.
            using(System.Management.ManagementObjectSearcher mos = new System.Management.ManagementObjectSearcher(managementScope, objectQuery)) {
                // The limit is in minutes: the default 20 allows the search 20 minutes.
                mos.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using(System.Management.ManagementObjectCollection results = mos.Get()) {
                    foreach(System.Management.ManagementObject obj in results) {
                        ret.Add(new MSNdis_ReceiveQueueInfo(obj));
                    }
                }
            }

            return ret;
        }
    }
}
