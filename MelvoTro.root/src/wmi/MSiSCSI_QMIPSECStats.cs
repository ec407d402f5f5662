/*
 * Wraps one instance of the MSiSCSI_QMIPSECStats class from root\WMI, exposing its descriptive
 * strings and counters as typed properties that read and write the wrapped object by property
 * name. All the counters here are UInt64 nullables, and the flag is a nullable Boolean. Every
 * getter uses an as cast, so a missing value or one boxed under a different type comes back as
 * null rather than throwing. GetInstances connects to a machine, queries the class with an
 * optional WQL where clause, applies a timeout measured in minutes, and returns one wrapper per
 * result in enumeration order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi {
    public class MSiSCSI_QMIPSECStats {
        /// <summary>
        /// Every property indexes into this object by name, so it must be assigned a non-null
        /// instance first; swapping it redirects all properties at once.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        //Bool Active
        public Nullable<System.Boolean> Active {
            // Null here covers both an absent value and a value not boxed as Boolean.
            get { return ManagementObject["Active"] as Nullable<System.Boolean>; }
            set { ManagementObject["Active"] = value; }
        }

        //UInt64 ActiveSA
        public Nullable<System.UInt64> ActiveSA {
            // Each counter in this class is UInt64, so values up to 18446744073709551615 fit. A
            // value WMI boxes as UInt32 would read as null because as does not widen.
            get { return ManagementObject["ActiveSA"] as Nullable<System.UInt64>; }
            set { ManagementObject["ActiveSA"] = value; }
        }

        //UInt64 ActiveTunnels
        public Nullable<System.UInt64> ActiveTunnels {
            get { return ManagementObject["ActiveTunnels"] as Nullable<System.UInt64>; }
            set { ManagementObject["ActiveTunnels"] = value; }
        }

        //UInt64 AuthenticatedBytesReceived
        public Nullable<System.UInt64> AuthenticatedBytesReceived {
            // Returned exactly as stored; received and sent figures are separate properties and
            // nothing here combines them.
            get { return ManagementObject["AuthenticatedBytesReceived"] as Nullable<System.UInt64>; }
            set { ManagementObject["AuthenticatedBytesReceived"] = value; }
        }

        //UInt64 AuthenticatedBytesSent
        public Nullable<System.UInt64> AuthenticatedBytesSent {
            get { return ManagementObject["AuthenticatedBytesSent"] as Nullable<System.UInt64>; }
            set { ManagementObject["AuthenticatedBytesSent"] = value; }
        }

        //UInt64 BadSPIPackets
        public Nullable<System.UInt64> BadSPIPackets {
            get { return ManagementObject["BadSPIPackets"] as Nullable<System.UInt64>; }
            set { ManagementObject["BadSPIPackets"] = value; }
        }

        //String Caption
        public System.String Caption {
            // String properties use as String, so a non-string value reads as null instead of
            // being formatted.
            get { return ManagementObject["Caption"] as System.String; }
            set { ManagementObject["Caption"] = value; }
        }

        //UInt64 ConfidentialBytesReceived
        public Nullable<System.UInt64> ConfidentialBytesReceived {
            get { return ManagementObject["ConfidentialBytesReceived"] as Nullable<System.UInt64>; }
            set { ManagementObject["ConfidentialBytesReceived"] = value; }
        }

        //UInt64 ConfidentialBytesSent
        public Nullable<System.UInt64> ConfidentialBytesSent {
            get { return ManagementObject["ConfidentialBytesSent"] as Nullable<System.UInt64>; }
            set { ManagementObject["ConfidentialBytesSent"] = value; }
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

        //UInt64 KeyAdditions
        public Nullable<System.UInt64> KeyAdditions {
            // The addition and deletion counts are read independently; nothing here derives a
            // current total from them.
            get { return ManagementObject["KeyAdditions"] as Nullable<System.UInt64>; }
            set { ManagementObject["KeyAdditions"] = value; }
        }

        //UInt64 KeyDeletions
        public Nullable<System.UInt64> KeyDeletions {
            // When comparing two snapshots, unwrap both first. UInt64 subtraction in unchecked
            // context wraps, so 3 minus 7 yields 18446744073709551612.
            get { return ManagementObject["KeyDeletions"] as Nullable<System.UInt64>; }
            set { ManagementObject["KeyDeletions"] = value; }
        }

        //String Name
        public System.String Name {
            get { return ManagementObject["Name"] as System.String; }
            set { ManagementObject["Name"] = value; }
        }

        //UInt64 PacketsNotAuthenticated
        public Nullable<System.UInt64> PacketsNotAuthenticated {
            get { return ManagementObject["PacketsNotAuthenticated"] as Nullable<System.UInt64>; }
            set { ManagementObject["PacketsNotAuthenticated"] = value; }
        }

        //UInt64 PacketsNotDecrypted
        public Nullable<System.UInt64> PacketsNotDecrypted {
            get { return ManagementObject["PacketsNotDecrypted"] as Nullable<System.UInt64>; }
            set { ManagementObject["PacketsNotDecrypted"] = value; }
        }

        //UInt64 PacketsWithReplayDetection
        public Nullable<System.UInt64> PacketsWithReplayDetection {
            get { return ManagementObject["PacketsWithReplayDetection"] as Nullable<System.UInt64>; }
            set { ManagementObject["PacketsWithReplayDetection"] = value; }
        }

        //UInt64 PendingKeyOperations
        public Nullable<System.UInt64> PendingKeyOperations {
            // Read as given, with no arithmetic applied; null when WMI supplies no UInt64 value.
            get { return ManagementObject["PendingKeyOperations"] as Nullable<System.UInt64>; }
            set { ManagementObject["PendingKeyOperations"] = value; }
        }

        //UInt64 ReKeys
        public Nullable<System.UInt64> ReKeys {
            get { return ManagementObject["ReKeys"] as Nullable<System.UInt64>; }
            // Same UInt64 nullable pattern; assigning null through the setter stores null in the
            // wrapped property.
            set { ManagementObject["ReKeys"] = value; }
        }

        //UInt64 Timestamp_Object
        public Nullable<System.UInt64> Timestamp_Object {
            // The timestamp fields are raw UInt64 values; no conversion to DateTime or TimeSpan is
            // done here.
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

        //UInt64 TransportBytesReceived
        public Nullable<System.UInt64> TransportBytesReceived {
            // Transport and tunnel byte counts are separate properties; this class neither sums
            // nor compares them.
            get { return ManagementObject["TransportBytesReceived"] as Nullable<System.UInt64>; }
            set { ManagementObject["TransportBytesReceived"] = value; }
        }

        //UInt64 TransportBytesSent
        public Nullable<System.UInt64> TransportBytesSent {
            get { return ManagementObject["TransportBytesSent"] as Nullable<System.UInt64>; }
            set { ManagementObject["TransportBytesSent"] = value; }
        }

        //UInt64 TunnelBytesReceived
        public Nullable<System.UInt64> TunnelBytesReceived {
            get { return ManagementObject["TunnelBytesReceived"] as Nullable<System.UInt64>; }
            set { ManagementObject["TunnelBytesReceived"] = value; }
        }

        //UInt64 TunnelBytesSent
        public Nullable<System.UInt64> TunnelBytesSent {
            get { return ManagementObject["TunnelBytesSent"] as Nullable<System.UInt64>; }
            set { ManagementObject["TunnelBytesSent"] = value; }
        }

        /// <summary>
        /// Stores obj without a null or class check; an object of another class fails only when a
        /// missing property is read.
        /// </summary>
        public MSiSCSI_QMIPSECStats(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Return list of all MSiSCSI_QMIPSECStatss
        /// </summary>

        public static IList<MSiSCSI_QMIPSECStats> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var enumList = new List<MSiSCSI_QMIPSECStats>();
            // The default "." resolves to \\.\Root\WMI, the local machine.
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connect throws on an unreachable machine or namespace, so no query is attempted in
            // that case.
            scope.Connect();

            var q = "select * from MSiSCSI_QMIPSECStats";
            // The filter is appended after where without change; an empty or null filter returns
            // every instance.
            if (!string.IsNullOrEmpty(filter))
                q += " where " + filter;

            var query = new ObjectQuery(q);
            var searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(0, connectTimeout, 0) treats the argument as minutes: 20 gives a
            // twenty-minute search timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);



            // Get executes the query, and each result is cast to ManagementObject and wrapped in
            // enumeration order.
            foreach (ManagementObject queryObj in searcher.Get()) {
                enumList.Add(new MSiSCSI_QMIPSECStats(queryObj));
            }

            // The list is empty when nothing matched; it is never null.
            return enumList;
        }

    }
}
