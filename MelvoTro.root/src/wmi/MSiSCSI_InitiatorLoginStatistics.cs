/*
 * Wraps one instance of the MSiSCSI_InitiatorLoginStatistics class from root\WMI and exposes its
 * counters and descriptive fields as typed properties backed by the wrapped object's indexer.
 * Reads cast the stored value with as, so absent or differently typed values come back as null
 * instead of throwing. Writes replace the value only on the in-memory object. GetInstances
 * connects to the given machine, builds a select with an optional where clause, sets the search
 * timeout, and returns a list with one wrapper per result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi {
    public class MSiSCSI_InitiatorLoginStatistics {
        /// <summary>
        /// Must be non-null before any property below is read or written; every accessor
        /// dereferences it without a check.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        //Bool Active
        public Nullable<System.Boolean> Active {
            // Nullable<Boolean> lets an unset value be told apart from false: null means WMI
            // returned nothing or a non-Boolean value.
            get { return ManagementObject["Active"] as Nullable<System.Boolean>; }
            set { ManagementObject["Active"] = value; }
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
            // A plain string read; a non-string value reads as null rather than being converted
            // with ToString.
            get { return ManagementObject["InstanceName"] as System.String; }
            set { ManagementObject["InstanceName"] = value; }
        }

        //UInt32 LoginAcceptRsps
        public Nullable<System.UInt32> LoginAcceptRsps {
            // The login counters are UInt32 and arrive as nullables, so both reads must be
            // unwrapped before subtracting. Unchecked UInt32 arithmetic wraps, so a later 5 minus
            // an earlier 10 gives 4294967291 rather than -5.
            get { return ManagementObject["LoginAcceptRsps"] as Nullable<System.UInt32>; }
            set { ManagementObject["LoginAcceptRsps"] = value; }
        }

        //UInt32 LoginAuthenticateFails
        public Nullable<System.UInt32> LoginAuthenticateFails {
            get { return ManagementObject["LoginAuthenticateFails"] as Nullable<System.UInt32>; }
            set { ManagementObject["LoginAuthenticateFails"] = value; }
        }

        //UInt32 LoginAuthFailRsps
        public Nullable<System.UInt32> LoginAuthFailRsps {
            get { return ManagementObject["LoginAuthFailRsps"] as Nullable<System.UInt32>; }
            set { ManagementObject["LoginAuthFailRsps"] = value; }
        }

        //UInt32 LoginFailures
        public Nullable<System.UInt32> LoginFailures {
            // Read independently of the per-reason failure counters above; no sum or cross-check
            // between them is done here.
            get { return ManagementObject["LoginFailures"] as Nullable<System.UInt32>; }
            set { ManagementObject["LoginFailures"] = value; }
        }

        //UInt32 LoginNegotiateFails
        public Nullable<System.UInt32> LoginNegotiateFails {
            get { return ManagementObject["LoginNegotiateFails"] as Nullable<System.UInt32>; }
            set { ManagementObject["LoginNegotiateFails"] = value; }
        }

        //UInt32 LoginOtherFailRsps
        public Nullable<System.UInt32> LoginOtherFailRsps {
            get { return ManagementObject["LoginOtherFailRsps"] as Nullable<System.UInt32>; }
            set { ManagementObject["LoginOtherFailRsps"] = value; }
        }

        //UInt32 LoginRedirectRsps
        public Nullable<System.UInt32> LoginRedirectRsps {
            get { return ManagementObject["LoginRedirectRsps"] as Nullable<System.UInt32>; }
            set { ManagementObject["LoginRedirectRsps"] = value; }
        }

        //UInt32 LogoutNormals
        public Nullable<System.UInt32> LogoutNormals {
            // Same UInt32 pattern: the setter boxes the nullable as given, so assigning null
            // stores null in the wrapped property.
            get { return ManagementObject["LogoutNormals"] as Nullable<System.UInt32>; }
            set { ManagementObject["LogoutNormals"] = value; }
        }

        //UInt32 LogoutOtherCodes
        public Nullable<System.UInt32> LogoutOtherCodes {
            get { return ManagementObject["LogoutOtherCodes"] as Nullable<System.UInt32>; }
            set { ManagementObject["LogoutOtherCodes"] = value; }
        }

        //String Name
        public System.String Name {
            get { return ManagementObject["Name"] as System.String; }
            set { ManagementObject["Name"] = value; }
        }

        //UInt64 Timestamp_Object
        public Nullable<System.UInt64> Timestamp_Object {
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

        //UInt64 UniqueAdapterId
        public Nullable<System.UInt64> UniqueAdapterId {
            // Unlike the counters this one is UInt64, so a UInt32-boxed value would read as null
            // here.
            get { return ManagementObject["UniqueAdapterId"] as Nullable<System.UInt64>; }
            set { ManagementObject["UniqueAdapterId"] = value; }
        }

        /// <summary>
        /// Takes the object as is; no check that it belongs to this WMI class.
        /// </summary>
        public MSiSCSI_InitiatorLoginStatistics(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Return list of all MSiSCSI_InitiatorLoginStatisticss
        /// </summary>

        public static IList<MSiSCSI_InitiatorLoginStatistics> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var enumList = new List<MSiSCSI_InitiatorLoginStatistics>();
            // The default "." targets the local machine as \\.\Root\WMI.
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connection errors are thrown here, before the query exists.
            scope.Connect();

            var q = "select * from MSiSCSI_InitiatorLoginStatistics";
            // An empty or null filter returns every instance; otherwise the filter is concatenated
            // after where exactly as passed.
            if (!string.IsNullOrEmpty(filter))
                q += " where " + filter;

            var query = new ObjectQuery(q);
            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout is read as minutes: 20 becomes TimeSpan of 00:20:00.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);



            // Each result is cast to ManagementObject and wrapped. A query matching nothing never
            // runs the loop body, leaving the list empty.
            foreach (ManagementObject queryObj in searcher.Get()) {
                enumList.Add(new MSiSCSI_InitiatorLoginStatistics(queryObj));
            }

            // The list is returned even when empty, never null.
            return enumList;
        }

    }
}
