/*
 * Wraps one instance of the MSiSCSI_NICPerformance class from root\WMI, mapping its byte and PDU
 * counters and descriptive fields onto typed properties that read and write the wrapped object by
 * property name. GetInstances is how instances are obtained: it connects to a machine's root\WMI
 * scope, queries the class with an optional where clause, and wraps each result. The searcher and
 * the result collection are disposed by using blocks after the wrappers are created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi {
    public class MSiSCSI_NICPerformance {
        /// <summary>
        /// Shared by every accessor below; a null value makes each of them throw
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        //Bool Active
        public Nullable<System.Boolean> Active {
            get { return ManagementObject["Active"] as Nullable<System.Boolean>; }
            set { ManagementObject["Active"] = value; }
        }

        //UInt32 BytesReceived
        public Nullable<System.UInt32> BytesReceived {
            // A UInt32, so values run from 0 to 4294967295. A value boxed as UInt64 would read as
            // null through the as cast rather than being narrowed.
            get { return ManagementObject["BytesReceived"] as Nullable<System.UInt32>; }
            set { ManagementObject["BytesReceived"] = value; }
        }

        //UInt32 BytesTransmitted
        public Nullable<System.UInt32> BytesTransmitted {
            // Same 32-bit range as BytesReceived. To compare two snapshots, unwrap both nullables
            // first; in unchecked context a smaller later value wraps, e.g. 100 minus 200 gives
            // 4294967196.
            get { return ManagementObject["BytesTransmitted"] as Nullable<System.UInt32>; }
            set { ManagementObject["BytesTransmitted"] = value; }
        }

        //String Caption
        public System.String Caption {
            get { return ManagementObject["Caption"] as System.String; }
            set { ManagementObject["Caption"] = value; }
        }

        //String Description
        public System.String Description {
            get { return ManagementObject["Description"] as System.String; }
            set { ManagementObject["Description"] = value; }
        }

        //UInt64 Frequency_Object
        public Nullable<System.UInt64> Frequency_Object {
            get { return ManagementObject["Frequency_Object"] as Nullable<System.UInt64>; }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        //UInt64 Frequency_PerfTime
        public Nullable<System.UInt64> Frequency_PerfTime {
            get { return ManagementObject["Frequency_PerfTime"] as Nullable<System.UInt64>; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        //UInt64 Frequency_Sys100NS
        public Nullable<System.UInt64> Frequency_Sys100NS {
            get { return ManagementObject["Frequency_Sys100NS"] as Nullable<System.UInt64>; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        //String InstanceName
        public System.String InstanceName {
            get { return ManagementObject["InstanceName"] as System.String; }
            set { ManagementObject["InstanceName"] = value; }
        }

        //String Name
        public System.String Name {
            get { return ManagementObject["Name"] as System.String; }
            set { ManagementObject["Name"] = value; }
        }

        //UInt32 PDUReceived
        public Nullable<System.UInt32> PDUReceived {
            // PDU counts use the same nullable UInt32 pattern; null means no value or a value of
            // another type.
            get { return ManagementObject["PDUReceived"] as Nullable<System.UInt32>; }
            set { ManagementObject["PDUReceived"] = value; }
        }

        //UInt32 PDUTransmitted
        public Nullable<System.UInt32> PDUTransmitted {
            get { return ManagementObject["PDUTransmitted"] as Nullable<System.UInt32>; }
            set { ManagementObject["PDUTransmitted"] = value; }
        }

        //UInt64 Timestamp_Object
        public Nullable<System.UInt64> Timestamp_Object {
            // The timestamp fields are UInt64 and are returned unscaled; no conversion to DateTime
            // is made.
            get { return ManagementObject["Timestamp_Object"] as Nullable<System.UInt64>; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        //UInt64 Timestamp_PerfTime
        public Nullable<System.UInt64> Timestamp_PerfTime {
            get { return ManagementObject["Timestamp_PerfTime"] as Nullable<System.UInt64>; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        //UInt64 Timestamp_Sys100NS
        public Nullable<System.UInt64> Timestamp_Sys100NS {
            get { return ManagementObject["Timestamp_Sys100NS"] as Nullable<System.UInt64>; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }

        /// <summary>
        /// No validation of obj: a null is stored and fails only on first property access.
        /// </summary>
        public MSiSCSI_NICPerformance(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Return list of all MSiSCSI_NICPerformances
        /// </summary>

        public static IList<MSiSCSI_NICPerformance> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var enumList = new List<MSiSCSI_NICPerformance>();
            // "." gives \\.\Root\WMI on the local machine; a host name gives \\host\Root\WMI.
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            var q = "select * from MSiSCSI_NICPerformance";
            // The filter is appended verbatim after where; null or empty means all instances.
            if (!string.IsNullOrEmpty(filter))
                q += " where " + filter;

            var query = new ObjectQuery(q);
            using (var searcher = new ManagementObjectSearcher(scope, query)) {
                // Set before Get runs so the timeout applies to this search. connectTimeout fills
                // the minutes slot, so 20 is twenty minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);



                // Disposing the result collection and searcher at the end of these blocks happens
                // even if wrapping throws partway through; wrappers added before that point stay
                // in the list.
                using (var results = searcher.Get()) {
                    foreach (ManagementObject queryObj in results) {
                        enumList.Add(new MSiSCSI_NICPerformance(queryObj));
                    }
                }
            }

            return enumList;
        }

    }
}
