/*
 * Wraps WMI instances of the Win32_PerfFormattedData_PerfNet_Server class from the root\cimv2
 * namespace in a typed object. GetInstances connects to a machine's scope, runs a WQL select with
 * an optional where clause, and passes each returned ManagementObject to the constructor. Every
 * property reads or writes one named value on that stored ManagementObject, so the wrapper keeps
 * no state beyond that single reference. Values are converted with the as operator, which turns a
 * null or differently typed value into null instead of throwing.
 */
namespace MelvoTro.root.cimv2 {
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections.Generic;

    /// <summary>
    /// Each property is a pass-through whose string key must match the WMI property name exactly,
    /// because the lookup uses that key and not the C# property name; changing a key string breaks
    /// that property only.
    /// </summary>
    public class Win32_PerfFormattedData_PerfNet_Server {
        /// <summary>
        /// This is the only state every property goes through, and it must be non-null before any
        /// property is used, since each getter and setter dereferences it directly and would throw
        /// NullReferenceException. Assigning another object re-points all properties at once.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        #region Properties
        /// <summary>
        /// The getter unboxes with as uint?, so a null WMI value gives null, and so does a value
        /// boxed as any type other than uint. The setter changes only the in-memory object; nothing
        /// in this class calls Put, so the value is not written back to WMI here.
        /// </summary>
        public uint? BlockingRequestsRejected {
            get { return ManagementObject["BlockingRequestsRejected"] as uint?; }
            set { ManagementObject["BlockingRequestsRejected"] = value; }
        }

        /// <summary>
        /// The as ulong? conversion needs the boxed value to be exactly ulong; a value boxed as
        /// uint, for example, comes back as null here, not as a widened number.
        /// </summary>
        public ulong? BytesReceivedPersec {
            get { return ManagementObject["BytesReceivedPersec"] as ulong?; }
            set { ManagementObject["BytesReceivedPersec"] = value; }
        }

        public ulong? BytesTotalPersec {
            get { return ManagementObject["BytesTotalPersec"] as ulong?; }
            set { ManagementObject["BytesTotalPersec"] = value; }
        }

        public ulong? BytesTransmittedPersec {
            get { return ManagementObject["BytesTransmittedPersec"] as ulong?; }
            set { ManagementObject["BytesTransmittedPersec"] = value; }
        }

        /// <summary>
        /// String properties use as string, so both a null value and a non-string value come back
        /// as null.
        /// </summary>
        public string Caption {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        public uint? ContextBlocksQueuedPersec {
            get { return ManagementObject["ContextBlocksQueuedPersec"] as uint?; }
            set { ManagementObject["ContextBlocksQueuedPersec"] = value; }
        }

        public string Description {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        public uint? ErrorsAccessPermissions {
            get { return ManagementObject["ErrorsAccessPermissions"] as uint?; }
            set { ManagementObject["ErrorsAccessPermissions"] = value; }
        }

        public uint? ErrorsGrantedAccess {
            get { return ManagementObject["ErrorsGrantedAccess"] as uint?; }
            set { ManagementObject["ErrorsGrantedAccess"] = value; }
        }

        public uint? ErrorsLogon {
            get { return ManagementObject["ErrorsLogon"] as uint?; }
            set { ManagementObject["ErrorsLogon"] = value; }
        }

        public uint? ErrorsSystem {
            get { return ManagementObject["ErrorsSystem"] as uint?; }
            set { ManagementObject["ErrorsSystem"] = value; }
        }

        public uint? FileDirectorySearches {
            get { return ManagementObject["FileDirectorySearches"] as uint?; }
            set { ManagementObject["FileDirectorySearches"] = value; }
        }

        public uint? FilesOpen {
            get { return ManagementObject["FilesOpen"] as uint?; }
            set { ManagementObject["FilesOpen"] = value; }
        }

        public uint? FilesOpenedTotal {
            get { return ManagementObject["FilesOpenedTotal"] as uint?; }
            set { ManagementObject["FilesOpenedTotal"] = value; }
        }

        /// <summary>
        /// The Frequency_ and Timestamp_ values are read like any other counter; this class does no
        /// arithmetic on them, so any rate or interval built from them is the caller's job.
        /// </summary>
        public ulong? Frequency_Object {
            get { return ManagementObject["Frequency_Object"] as ulong?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        public ulong? Frequency_PerfTime {
            get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        public ulong? Frequency_Sys100NS {
            get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        public uint? LogonPersec {
            get { return ManagementObject["LogonPersec"] as uint?; }
            set { ManagementObject["LogonPersec"] = value; }
        }

        public uint? LogonTotal {
            get { return ManagementObject["LogonTotal"] as uint?; }
            set { ManagementObject["LogonTotal"] = value; }
        }

        public string Name {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        public uint? PoolNonpagedBytes {
            get { return ManagementObject["PoolNonpagedBytes"] as uint?; }
            set { ManagementObject["PoolNonpagedBytes"] = value; }
        }

        public uint? PoolNonpagedFailures {
            get { return ManagementObject["PoolNonpagedFailures"] as uint?; }
            set { ManagementObject["PoolNonpagedFailures"] = value; }
        }

        public uint? PoolNonpagedPeak {
            get { return ManagementObject["PoolNonpagedPeak"] as uint?; }
            set { ManagementObject["PoolNonpagedPeak"] = value; }
        }

        public uint? PoolPagedBytes {
            get { return ManagementObject["PoolPagedBytes"] as uint?; }
            set { ManagementObject["PoolPagedBytes"] = value; }
        }

        public uint? PoolPagedFailures {
            get { return ManagementObject["PoolPagedFailures"] as uint?; }
            set { ManagementObject["PoolPagedFailures"] = value; }
        }

        public uint? PoolPagedPeak {
            get { return ManagementObject["PoolPagedPeak"] as uint?; }
            set { ManagementObject["PoolPagedPeak"] = value; }
        }

        public uint? ReconnectedDurableHandles {
            get { return ManagementObject["ReconnectedDurableHandles"] as uint?; }
            set { ManagementObject["ReconnectedDurableHandles"] = value; }
        }

        public uint? ReconnectedResilientHandles {
            get { return ManagementObject["ReconnectedResilientHandles"] as uint?; }
            set { ManagementObject["ReconnectedResilientHandles"] = value; }
        }

        public uint? ServerSessions {
            get { return ManagementObject["ServerSessions"] as uint?; }
            set { ManagementObject["ServerSessions"] = value; }
        }

        public uint? SessionsErroredOut {
            get { return ManagementObject["SessionsErroredOut"] as uint?; }
            set { ManagementObject["SessionsErroredOut"] = value; }
        }

        public uint? SessionsForcedOff {
            get { return ManagementObject["SessionsForcedOff"] as uint?; }
            set { ManagementObject["SessionsForcedOff"] = value; }
        }

        public uint? SessionsLoggedOff {
            get { return ManagementObject["SessionsLoggedOff"] as uint?; }
            set { ManagementObject["SessionsLoggedOff"] = value; }
        }

        public uint? SessionsTimedOut {
            get { return ManagementObject["SessionsTimedOut"] as uint?; }
            set { ManagementObject["SessionsTimedOut"] = value; }
        }

        public ulong? SMBBranchCacheHashBytesSent {
            get { return ManagementObject["SMBBranchCacheHashBytesSent"] as ulong?; }
            set { ManagementObject["SMBBranchCacheHashBytesSent"] = value; }
        }

        public uint? SMBBranchCacheHashGenerationRequests {
            get { return ManagementObject["SMBBranchCacheHashGenerationRequests"] as uint?; }
            set { ManagementObject["SMBBranchCacheHashGenerationRequests"] = value; }
        }

        public uint? SMBBranchCacheHashHeaderRequests {
            get { return ManagementObject["SMBBranchCacheHashHeaderRequests"] as uint?; }
            set { ManagementObject["SMBBranchCacheHashHeaderRequests"] = value; }
        }

        public uint? SMBBranchCacheHashRequestsReceived {
            get { return ManagementObject["SMBBranchCacheHashRequestsReceived"] as uint?; }
            set { ManagementObject["SMBBranchCacheHashRequestsReceived"] = value; }
        }

        public uint? SMBBranchCacheHashResponsesSent {
            get { return ManagementObject["SMBBranchCacheHashResponsesSent"] as uint?; }
            set { ManagementObject["SMBBranchCacheHashResponsesSent"] = value; }
        }

        public ulong? SMBBranchCacheHashV2BytesSent {
            get { return ManagementObject["SMBBranchCacheHashV2BytesSent"] as ulong?; }
            set { ManagementObject["SMBBranchCacheHashV2BytesSent"] = value; }
        }

        public uint? SMBBranchCacheHashV2GenerationRequests {
            get { return ManagementObject["SMBBranchCacheHashV2GenerationRequests"] as uint?; }
            set { ManagementObject["SMBBranchCacheHashV2GenerationRequests"] = value; }
        }

        public uint? SMBBranchCacheHashV2HeaderRequests {
            get { return ManagementObject["SMBBranchCacheHashV2HeaderRequests"] as uint?; }
            set { ManagementObject["SMBBranchCacheHashV2HeaderRequests"] = value; }
        }

        public uint? SMBBranchCacheHashV2RequestsReceived {
            get { return ManagementObject["SMBBranchCacheHashV2RequestsReceived"] as uint?; }
            set { ManagementObject["SMBBranchCacheHashV2RequestsReceived"] = value; }
        }

        public uint? SMBBranchCacheHashV2RequestsServedFromDedup {
            get { return ManagementObject["SMBBranchCacheHashV2RequestsServedFromDedup"] as uint?; }
            set { ManagementObject["SMBBranchCacheHashV2RequestsServedFromDedup"] = value; }
        }

        public uint? SMBBranchCacheHashV2ResponsesSent {
            get { return ManagementObject["SMBBranchCacheHashV2ResponsesSent"] as uint?; }
            set { ManagementObject["SMBBranchCacheHashV2ResponsesSent"] = value; }
        }

        public ulong? Timestamp_Object {
            get { return ManagementObject["Timestamp_Object"] as ulong?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        public ulong? Timestamp_PerfTime {
            get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        public ulong? Timestamp_Sys100NS {
            get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }

        public uint? TotalDurableHandles {
            get { return ManagementObject["TotalDurableHandles"] as uint?; }
            set { ManagementObject["TotalDurableHandles"] = value; }
        }

        public uint? TotalResilientHandles {
            get { return ManagementObject["TotalResilientHandles"] as uint?; }
            set { ManagementObject["TotalResilientHandles"] = value; }
        }

        /// <summary>
        /// As with every property here, a set only touches the wrapped ManagementObject, which
        /// other wrappers built from the same object would also see.
        /// </summary>
        public uint? WorkItemShortages {
            get { return ManagementObject["WorkItemShortages"] as uint?; }
            set { ManagementObject["WorkItemShortages"] = value; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Keeps the given reference without copying or checking it; a null obj is accepted here
        /// and only fails later, when a property is first used.
        /// </summary>
        public Win32_PerfFormattedData_PerfNet_Server(ManagementObject obj) {
            ManagementObject = obj;
        }
        #endregion

        #region GetInstances()
        /// <summary>
        /// computerName defaults to ".", which WMI takes as the local machine; filter is raw WQL
        /// condition text; connectTimeout is a count of minutes, as the TimeSpan below shows.
        /// Returns each matching instance, or an empty list when none match.
        /// </summary>
        public static IList<Win32_PerfFormattedData_PerfNet_Server> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<Win32_PerfFormattedData_PerfNet_Server> retCollection = new List<Win32_PerfFormattedData_PerfNet_Server>();
            // Builds the scope path by plain concatenation, so computerName "srv01" gives
            // \\srv01\root\cimv2; the name is not checked or escaped.
            ManagementScope ms = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connects before building the query, so errors reaching the namespace are raised from
            // this call and no searcher is created.
            ms.Connect();
            // Selects all properties so that each getter above has a value to read rather than a
            // missing one.
            string whereClausule = "select * from Win32_PerfFormattedData_PerfNet_Server";
            // The filter is appended verbatim after " where " with no quoting or checking; filter
            // "A = 1" yields select * from Win32_PerfFormattedData_PerfNet_Server where A = 1. A
            // null or empty filter leaves the query without a where clause.
            if (!string.IsNullOrEmpty(filter)) {
                whereClausule += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(whereClausule);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(ms, query)) {
                // new TimeSpan(0, connectTimeout, 0) is hours, minutes, seconds, so the default of
                // 20 means twenty minutes. It bounds the search only; the Connect call has already
                // run.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The using blocks dispose the collection and then the searcher once the loop
                // ends; each wrapper keeps its own reference to the ManagementObject it was given.
                using (ManagementObjectCollection results = searcher.Get()) {
                    foreach (ManagementObject obj in results) {
                        // One wrapper per result, in the order the enumeration yields them;
                        // nothing is sorted, merged or dropped.
                        retCollection.Add(new Win32_PerfFormattedData_PerfNet_Server(obj));
                    }
                }
            }
            // The IList is backed by a List, so callers may add or remove items. There is no
            // try/catch, so a failure in Connect or Get propagates as an exception instead of
            // returning an empty list.
            return retCollection;
        }
        #endregion
    }
}
