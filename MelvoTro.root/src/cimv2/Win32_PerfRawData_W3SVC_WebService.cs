/*
 * Reads IIS web service performance counters from WMI through a typed wrapper around a
 * `ManagementObject`. Each counter is a nullable property that reads and writes straight through
 * to the wrapped object by name, so nothing is cached and every access needs `ManagementObject` to
 * be non-null. `GetInstances` connects to `root\cimv2` on a chosen machine and builds a WQL
 * `select` from this type's own name plus an optional where clause. It wraps each returned object
 * in a new instance. Setters change only the in-memory object, because nothing here sends changes
 * back to WMI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Its name doubles as the WMI class name in `GetInstances`, so renaming the class changes
    /// which WMI class gets queried.
    /// </summary>
    public class Win32_PerfRawData_W3SVC_WebService
    {
        /// <summary>
        /// Holds all state for the wrapper, and every property below indexes into it. It is
        /// publicly settable, so swapping it makes the same wrapper report a different instance. If
        /// it is null, any property access throws `NullReferenceException`.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Reads with `as UInt32?`, which gives null both when WMI holds no value and when the
        /// boxed value is some other numeric type, such as a boxed `UInt64`; it does not convert.
        /// Assigning null through the setter stores a null property value on the object.
        /// </summary>
        public UInt32? AnonymousUsersPersec {
			get => ManagementObject["AnonymousUsersPersec"] as UInt32?;
			set => ManagementObject["AnonymousUsersPersec"] = value;
		}
		/// <summary>
		/// The 64-bit byte counters use `as UInt64?`, so a value boxed as `UInt32` would read back
		/// as null rather than being widened.
		/// </summary>
		public UInt64? BytesReceivedPersec {
			get => ManagementObject["BytesReceivedPersec"] as UInt64?;
			set => ManagementObject["BytesReceivedPersec"] = value;
		}
		public UInt64? BytesSentPersec {
			get => ManagementObject["BytesSentPersec"] as UInt64?;
			set => ManagementObject["BytesSentPersec"] = value;
		}
		public UInt64? BytesTotalPersec {
			get => ManagementObject["BytesTotalPersec"] as UInt64?;
			set => ManagementObject["BytesTotalPersec"] = value;
		}
		/// <summary>
		/// The string properties use `as string`, which yields null for a missing value or a
		/// non-string value instead of throwing.
		/// </summary>
		public string Caption {
			get => ManagementObject["Caption"] as string;
			set => ManagementObject["Caption"] = value;
		}
		public UInt32? CGIRequestsPersec {
			get => ManagementObject["CGIRequestsPersec"] as UInt32?;
			set => ManagementObject["CGIRequestsPersec"] = value;
		}
		public UInt32? ConnectionAttemptsPersec {
			get => ManagementObject["ConnectionAttemptsPersec"] as UInt32?;
			set => ManagementObject["ConnectionAttemptsPersec"] = value;
		}
		public UInt32? CopyRequestsPersec {
			get => ManagementObject["CopyRequestsPersec"] as UInt32?;
			set => ManagementObject["CopyRequestsPersec"] = value;
		}
		/// <summary>
		/// The `Current` counters are read as stored at the moment the object was fetched. Reading
		/// them again does not re-query WMI, so the value stays the same until a new instance is
		/// fetched.
		/// </summary>
		public UInt32? CurrentAnonymousUsers {
			get => ManagementObject["CurrentAnonymousUsers"] as UInt32?;
			set => ManagementObject["CurrentAnonymousUsers"] = value;
		}
		public UInt32? CurrentBlockedAsyncIORequests {
			get => ManagementObject["CurrentBlockedAsyncIORequests"] as UInt32?;
			set => ManagementObject["CurrentBlockedAsyncIORequests"] = value;
		}
		public UInt32? Currentblockedbandwidthbytes {
			get => ManagementObject["Currentblockedbandwidthbytes"] as UInt32?;
			set => ManagementObject["Currentblockedbandwidthbytes"] = value;
		}
		public UInt32? CurrentCALcountforauthenticatedusers {
			get => ManagementObject["CurrentCALcountforauthenticatedusers"] as UInt32?;
			set => ManagementObject["CurrentCALcountforauthenticatedusers"] = value;
		}
		public UInt32? CurrentCALcountforSSLconnections {
			get => ManagementObject["CurrentCALcountforSSLconnections"] as UInt32?;
			set => ManagementObject["CurrentCALcountforSSLconnections"] = value;
		}
		public UInt32? CurrentCGIRequests {
			get => ManagementObject["CurrentCGIRequests"] as UInt32?;
			set => ManagementObject["CurrentCGIRequests"] = value;
		}
		public UInt32? CurrentConnections {
			get => ManagementObject["CurrentConnections"] as UInt32?;
			set => ManagementObject["CurrentConnections"] = value;
		}
		public UInt32? CurrentISAPIExtensionRequests {
			get => ManagementObject["CurrentISAPIExtensionRequests"] as UInt32?;
			set => ManagementObject["CurrentISAPIExtensionRequests"] = value;
		}
		public UInt32? CurrentNonAnonymousUsers {
			get => ManagementObject["CurrentNonAnonymousUsers"] as UInt32?;
			set => ManagementObject["CurrentNonAnonymousUsers"] = value;
		}
		public UInt32? DeleteRequestsPersec {
			get => ManagementObject["DeleteRequestsPersec"] as UInt32?;
			set => ManagementObject["DeleteRequestsPersec"] = value;
		}
		public string Description {
			get => ManagementObject["Description"] as string;
			set => ManagementObject["Description"] = value;
		}
		public UInt32? FilesPersec {
			get => ManagementObject["FilesPersec"] as UInt32?;
			set => ManagementObject["FilesPersec"] = value;
		}
		public UInt32? FilesReceivedPersec {
			get => ManagementObject["FilesReceivedPersec"] as UInt32?;
			set => ManagementObject["FilesReceivedPersec"] = value;
		}
		public UInt32? FilesSentPersec {
			get => ManagementObject["FilesSentPersec"] as UInt32?;
			set => ManagementObject["FilesSentPersec"] = value;
		}
		/// <summary>
		/// The `Frequency_` and `Timestamp_` values are what turn raw counts into rates. Nothing
		/// here computes rates, so a caller does it from two snapshots. For example,
		/// `TotalGetRequests` rising by 500 while `Timestamp_PerfTime` advances 2,000,000 ticks at
		/// a `Frequency_PerfTime` of 1,000,000 ticks per second gives 500 / 2 = 250 requests per
		/// second.
		/// </summary>
		public UInt64? Frequency_Object {
			get => ManagementObject["Frequency_Object"] as UInt64?;
			set => ManagementObject["Frequency_Object"] = value;
		}
		/// <summary>
		/// Frequency_PerfTime is the tick rate that pairs with `Timestamp_PerfTime`. Mixing it with
		/// the `Sys100NS` timestamp would scale elapsed time wrongly.
		/// </summary>
		public UInt64? Frequency_PerfTime {
			get => ManagementObject["Frequency_PerfTime"] as UInt64?;
			set => ManagementObject["Frequency_PerfTime"] = value;
		}
		/// <summary>
		/// Frequency_Sys100NS is the tick rate for `Timestamp_Sys100NS`. Both must come from the
		/// same pair of snapshots for an elapsed-time calculation to hold.
		/// </summary>
		public UInt64? Frequency_Sys100NS {
			get => ManagementObject["Frequency_Sys100NS"] as UInt64?;
			set => ManagementObject["Frequency_Sys100NS"] = value;
		}
		public UInt32? GetRequestsPersec {
			get => ManagementObject["GetRequestsPersec"] as UInt32?;
			set => ManagementObject["GetRequestsPersec"] = value;
		}
		public UInt32? HeadRequestsPersec {
			get => ManagementObject["HeadRequestsPersec"] as UInt32?;
			set => ManagementObject["HeadRequestsPersec"] = value;
		}
		public UInt32? ISAPIExtensionRequestsPersec {
			get => ManagementObject["ISAPIExtensionRequestsPersec"] as UInt32?;
			set => ManagementObject["ISAPIExtensionRequestsPersec"] = value;
		}
		public UInt32? LockedErrorsPersec {
			get => ManagementObject["LockedErrorsPersec"] as UInt32?;
			set => ManagementObject["LockedErrorsPersec"] = value;
		}
		public UInt32? LockRequestsPersec {
			get => ManagementObject["LockRequestsPersec"] as UInt32?;
			set => ManagementObject["LockRequestsPersec"] = value;
		}
		public UInt32? LogonAttemptsPersec {
			get => ManagementObject["LogonAttemptsPersec"] as UInt32?;
			set => ManagementObject["LogonAttemptsPersec"] = value;
		}
		public UInt32? MaximumAnonymousUsers {
			get => ManagementObject["MaximumAnonymousUsers"] as UInt32?;
			set => ManagementObject["MaximumAnonymousUsers"] = value;
		}
		public UInt32? MaximumCALcountforauthenticatedusers {
			get => ManagementObject["MaximumCALcountforauthenticatedusers"] as UInt32?;
			set => ManagementObject["MaximumCALcountforauthenticatedusers"] = value;
		}
		public UInt32? MaximumCALcountforSSLconnections {
			get => ManagementObject["MaximumCALcountforSSLconnections"] as UInt32?;
			set => ManagementObject["MaximumCALcountforSSLconnections"] = value;
		}
		public UInt32? MaximumCGIRequests {
			get => ManagementObject["MaximumCGIRequests"] as UInt32?;
			set => ManagementObject["MaximumCGIRequests"] = value;
		}
		public UInt32? MaximumConnections {
			get => ManagementObject["MaximumConnections"] as UInt32?;
			set => ManagementObject["MaximumConnections"] = value;
		}
		public UInt32? MaximumISAPIExtensionRequests {
			get => ManagementObject["MaximumISAPIExtensionRequests"] as UInt32?;
			set => ManagementObject["MaximumISAPIExtensionRequests"] = value;
		}
		public UInt32? MaximumNonAnonymousUsers {
			get => ManagementObject["MaximumNonAnonymousUsers"] as UInt32?;
			set => ManagementObject["MaximumNonAnonymousUsers"] = value;
		}
		public UInt32? MeasuredAsyncIOBandwidthUsage {
			get => ManagementObject["MeasuredAsyncIOBandwidthUsage"] as UInt32?;
			set => ManagementObject["MeasuredAsyncIOBandwidthUsage"] = value;
		}
		public UInt32? MkcolRequestsPersec {
			get => ManagementObject["MkcolRequestsPersec"] as UInt32?;
			set => ManagementObject["MkcolRequestsPersec"] = value;
		}
		public UInt32? MoveRequestsPersec {
			get => ManagementObject["MoveRequestsPersec"] as UInt32?;
			set => ManagementObject["MoveRequestsPersec"] = value;
		}
		/// <summary>
		/// Name tells apart the instances that `GetInstances` returns, and it is the usual property
		/// to put in the `filter` argument, for example `Name='_Total'`.
		/// </summary>
		public string Name {
			get => ManagementObject["Name"] as string;
			set => ManagementObject["Name"] = value;
		}
		public UInt32? NonAnonymousUsersPersec {
			get => ManagementObject["NonAnonymousUsersPersec"] as UInt32?;
			set => ManagementObject["NonAnonymousUsersPersec"] = value;
		}
		public UInt32? NotFoundErrorsPersec {
			get => ManagementObject["NotFoundErrorsPersec"] as UInt32?;
			set => ManagementObject["NotFoundErrorsPersec"] = value;
		}
		public UInt32? OptionsRequestsPersec {
			get => ManagementObject["OptionsRequestsPersec"] as UInt32?;
			set => ManagementObject["OptionsRequestsPersec"] = value;
		}
		public UInt32? OtherRequestMethodsPersec {
			get => ManagementObject["OtherRequestMethodsPersec"] as UInt32?;
			set => ManagementObject["OtherRequestMethodsPersec"] = value;
		}
		public UInt32? PostRequestsPersec {
			get => ManagementObject["PostRequestsPersec"] as UInt32?;
			set => ManagementObject["PostRequestsPersec"] = value;
		}
		public UInt32? PropfindRequestsPersec {
			get => ManagementObject["PropfindRequestsPersec"] as UInt32?;
			set => ManagementObject["PropfindRequestsPersec"] = value;
		}
		public UInt32? ProppatchRequestsPersec {
			get => ManagementObject["ProppatchRequestsPersec"] as UInt32?;
			set => ManagementObject["ProppatchRequestsPersec"] = value;
		}
		public UInt32? PutRequestsPersec {
			get => ManagementObject["PutRequestsPersec"] as UInt32?;
			set => ManagementObject["PutRequestsPersec"] = value;
		}
		public UInt32? SearchRequestsPersec {
			get => ManagementObject["SearchRequestsPersec"] as UInt32?;
			set => ManagementObject["SearchRequestsPersec"] = value;
		}
		/// <summary>
		/// ServiceUptime is read as a 32-bit value like most counters here. Any non-`UInt32` value
		/// stored by WMI reads back as null.
		/// </summary>
		public UInt32? ServiceUptime {
			get => ManagementObject["ServiceUptime"] as UInt32?;
			set => ManagementObject["ServiceUptime"] = value;
		}
		/// <summary>
		/// Taken together, the timestamps show when this snapshot was taken. Two reads of the same
		/// wrapper return the same timestamp, because the object is never refreshed here.
		/// </summary>
		public UInt64? Timestamp_Object {
			get => ManagementObject["Timestamp_Object"] as UInt64?;
			set => ManagementObject["Timestamp_Object"] = value;
		}
		public UInt64? Timestamp_PerfTime {
			get => ManagementObject["Timestamp_PerfTime"] as UInt64?;
			set => ManagementObject["Timestamp_PerfTime"] = value;
		}
		public UInt64? Timestamp_Sys100NS {
			get => ManagementObject["Timestamp_Sys100NS"] as UInt64?;
			set => ManagementObject["Timestamp_Sys100NS"] = value;
		}
		public UInt32? TotalAllowedAsyncIORequests {
			get => ManagementObject["TotalAllowedAsyncIORequests"] as UInt32?;
			set => ManagementObject["TotalAllowedAsyncIORequests"] = value;
		}
		public UInt32? TotalAnonymousUsers {
			get => ManagementObject["TotalAnonymousUsers"] as UInt32?;
			set => ManagementObject["TotalAnonymousUsers"] = value;
		}
		public UInt32? TotalBlockedAsyncIORequests {
			get => ManagementObject["TotalBlockedAsyncIORequests"] as UInt32?;
			set => ManagementObject["TotalBlockedAsyncIORequests"] = value;
		}
		public UInt32? Totalblockedbandwidthbytes {
			get => ManagementObject["Totalblockedbandwidthbytes"] as UInt32?;
			set => ManagementObject["Totalblockedbandwidthbytes"] = value;
		}
		/// <summary>
		/// These running totals are 64-bit, while most request totals below are 32-bit. That
		/// matters for a caller subtracting two snapshots, because a 32-bit total can wrap between
		/// samples.
		/// </summary>
		public UInt64? TotalBytesReceived {
			get => ManagementObject["TotalBytesReceived"] as UInt64?;
			set => ManagementObject["TotalBytesReceived"] = value;
		}
		public UInt64? TotalBytesSent {
			get => ManagementObject["TotalBytesSent"] as UInt64?;
			set => ManagementObject["TotalBytesSent"] = value;
		}
		public UInt64? TotalBytesTransferred {
			get => ManagementObject["TotalBytesTransferred"] as UInt64?;
			set => ManagementObject["TotalBytesTransferred"] = value;
		}
		public UInt32? TotalCGIRequests {
			get => ManagementObject["TotalCGIRequests"] as UInt32?;
			set => ManagementObject["TotalCGIRequests"] = value;
		}
		public UInt32? TotalConnectionAttemptsallinstances {
			get => ManagementObject["TotalConnectionAttemptsallinstances"] as UInt32?;
			set => ManagementObject["TotalConnectionAttemptsallinstances"] = value;
		}
		public UInt32? TotalCopyRequests {
			get => ManagementObject["TotalCopyRequests"] as UInt32?;
			set => ManagementObject["TotalCopyRequests"] = value;
		}
		public UInt32? TotalcountoffailedCALrequestsforauthenticatedusers {
			get => ManagementObject["TotalcountoffailedCALrequestsforauthenticatedusers"] as UInt32?;
			set => ManagementObject["TotalcountoffailedCALrequestsforauthenticatedusers"] = value;
		}
		public UInt32? TotalcountoffailedCALrequestsforSSLconnections {
			get => ManagementObject["TotalcountoffailedCALrequestsforSSLconnections"] as UInt32?;
			set => ManagementObject["TotalcountoffailedCALrequestsforSSLconnections"] = value;
		}
		public UInt32? TotalDeleteRequests {
			get => ManagementObject["TotalDeleteRequests"] as UInt32?;
			set => ManagementObject["TotalDeleteRequests"] = value;
		}
		public UInt32? TotalFilesReceived {
			get => ManagementObject["TotalFilesReceived"] as UInt32?;
			set => ManagementObject["TotalFilesReceived"] = value;
		}
		public UInt32? TotalFilesSent {
			get => ManagementObject["TotalFilesSent"] as UInt32?;
			set => ManagementObject["TotalFilesSent"] = value;
		}
		public UInt32? TotalFilesTransferred {
			get => ManagementObject["TotalFilesTransferred"] as UInt32?;
			set => ManagementObject["TotalFilesTransferred"] = value;
		}
		public UInt32? TotalGetRequests {
			get => ManagementObject["TotalGetRequests"] as UInt32?;
			set => ManagementObject["TotalGetRequests"] = value;
		}
		public UInt32? TotalHeadRequests {
			get => ManagementObject["TotalHeadRequests"] as UInt32?;
			set => ManagementObject["TotalHeadRequests"] = value;
		}
		public UInt32? TotalISAPIExtensionRequests {
			get => ManagementObject["TotalISAPIExtensionRequests"] as UInt32?;
			set => ManagementObject["TotalISAPIExtensionRequests"] = value;
		}
		public UInt32? TotalLockedErrors {
			get => ManagementObject["TotalLockedErrors"] as UInt32?;
			set => ManagementObject["TotalLockedErrors"] = value;
		}
		public UInt32? TotalLockRequests {
			get => ManagementObject["TotalLockRequests"] as UInt32?;
			set => ManagementObject["TotalLockRequests"] = value;
		}
		public UInt32? TotalLogonAttempts {
			get => ManagementObject["TotalLogonAttempts"] as UInt32?;
			set => ManagementObject["TotalLogonAttempts"] = value;
		}
		public UInt32? TotalMethodRequests {
			get => ManagementObject["TotalMethodRequests"] as UInt32?;
			set => ManagementObject["TotalMethodRequests"] = value;
		}
		/// <summary>
		/// Despite its `Persec` suffix, this is read as a plain `UInt32` like the other raw counts.
		/// Turning it into a per-second figure still needs the timestamp arithmetic shown above.
		/// </summary>
		public UInt32? TotalMethodRequestsPersec {
			get => ManagementObject["TotalMethodRequestsPersec"] as UInt32?;
			set => ManagementObject["TotalMethodRequestsPersec"] = value;
		}
		public UInt32? TotalMkcolRequests {
			get => ManagementObject["TotalMkcolRequests"] as UInt32?;
			set => ManagementObject["TotalMkcolRequests"] = value;
		}
		public UInt32? TotalMoveRequests {
			get => ManagementObject["TotalMoveRequests"] as UInt32?;
			set => ManagementObject["TotalMoveRequests"] = value;
		}
		public UInt32? TotalNonAnonymousUsers {
			get => ManagementObject["TotalNonAnonymousUsers"] as UInt32?;
			set => ManagementObject["TotalNonAnonymousUsers"] = value;
		}
		public UInt32? TotalNotFoundErrors {
			get => ManagementObject["TotalNotFoundErrors"] as UInt32?;
			set => ManagementObject["TotalNotFoundErrors"] = value;
		}
		public UInt32? TotalOptionsRequests {
			get => ManagementObject["TotalOptionsRequests"] as UInt32?;
			set => ManagementObject["TotalOptionsRequests"] = value;
		}
		public UInt32? TotalOtherRequestMethods {
			get => ManagementObject["TotalOtherRequestMethods"] as UInt32?;
			set => ManagementObject["TotalOtherRequestMethods"] = value;
		}
		public UInt32? TotalPostRequests {
			get => ManagementObject["TotalPostRequests"] as UInt32?;
			set => ManagementObject["TotalPostRequests"] = value;
		}
		public UInt32? TotalPropfindRequests {
			get => ManagementObject["TotalPropfindRequests"] as UInt32?;
			set => ManagementObject["TotalPropfindRequests"] = value;
		}
		public UInt32? TotalProppatchRequests {
			get => ManagementObject["TotalProppatchRequests"] as UInt32?;
			set => ManagementObject["TotalProppatchRequests"] = value;
		}
		public UInt32? TotalPutRequests {
			get => ManagementObject["TotalPutRequests"] as UInt32?;
			set => ManagementObject["TotalPutRequests"] = value;
		}
		public UInt32? TotalRejectedAsyncIORequests {
			get => ManagementObject["TotalRejectedAsyncIORequests"] as UInt32?;
			set => ManagementObject["TotalRejectedAsyncIORequests"] = value;
		}
		public UInt32? TotalSearchRequests {
			get => ManagementObject["TotalSearchRequests"] as UInt32?;
			set => ManagementObject["TotalSearchRequests"] = value;
		}
		public UInt32? TotalTraceRequests {
			get => ManagementObject["TotalTraceRequests"] as UInt32?;
			set => ManagementObject["TotalTraceRequests"] = value;
		}
		public UInt32? TotalUnlockRequests {
			get => ManagementObject["TotalUnlockRequests"] as UInt32?;
			set => ManagementObject["TotalUnlockRequests"] = value;
		}
		public UInt32? TraceRequestsPersec {
			get => ManagementObject["TraceRequestsPersec"] as UInt32?;
			set => ManagementObject["TraceRequestsPersec"] = value;
		}
		public UInt32? UnlockRequestsPersec {
			get => ManagementObject["UnlockRequestsPersec"] as UInt32?;
			set => ManagementObject["UnlockRequestsPersec"] = value;
		}
        /// <summary>
        /// Stores the reference as given, without checking it or copying it. Passing null builds a
        /// wrapper whose every property access throws.
        /// </summary>
        public Win32_PerfRawData_W3SVC_WebService(ManagementObject obj)
        {
            ManagementObject = obj;
        }

		/// <summary>
		/// Returns one wrapper per matching WMI instance on the target machine. Connection and
		/// query failures propagate to the caller as exceptions instead of being caught. The
		/// defaults query the local machine, with no filter and a 20-minute timeout.
		/// </summary>
		public static IList<Win32_PerfRawData_W3SVC_WebService> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			// The list is created before connecting, so the method returns an empty list, never
			// null, when the query matches nothing.
			List<Win32_PerfRawData_W3SVC_WebService> data = new List<Win32_PerfRawData_W3SVC_WebService>();
			// In WMI paths, `.` means the local machine. Any other `computerName` is put into the
			// `\\host\root\cimv2` path as given.
			var mscope = new ManagementScope($@"\\{computerName}\root\cimv2");
			// Connecting explicitly makes a bad host name or denied access fail here, before any
			// query text is built or run.
			mscope.Connect();
			// typeof(...).Name yields the bare class name without its namespace. The query
			// therefore reads `select * from Win32_PerfRawData_W3SVC_WebService` and returns every
			// property the wrappers read.
			var query = "select * from " + typeof(Win32_PerfRawData_W3SVC_WebService).Name;
			
			// Null and empty filters both skip the where clause. A non-empty filter is appended
			// verbatim as WQL, so `Name='_Total'` produces `select * from
			// Win32_PerfRawData_W3SVC_WebService where Name='_Total'`. Its syntax is checked only
			// by WMI when the query runs.
			if (!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}

			// ObjectQuery carries the finished WQL text to the searcher, which runs it against the
			// scope connected above.
			ObjectQuery oquery = new ObjectQuery(query);
			// The searcher is disposed when this block ends, after all results have been wrapped
			// and added to the list.
			using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(mscope, oquery))
			{
				// TimeSpan(hours, minutes, seconds) makes `connectTimeout` a count of minutes: the
				// default of 20 gives 20 minutes, and 1 gives one minute. It is set on the
				// searcher's query options, not on the earlier `Connect` call.
				searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

				// Get runs the query here. The collection is disposed after the loop, and by then
				// the list holds its own references to each wrapped object.
				using (ManagementObjectCollection results = searcher.Get())
				{
					// Results are wrapped in the order WMI returns them, and each
					// `ManagementObject` goes into exactly one new wrapper.
					foreach (ManagementObject managementObj in results)
					{
						// Each wrapper shares its `ManagementObject` with the collection that
						// produced it, so its property reads show this one fetch.
						data.Add(new Win32_PerfRawData_W3SVC_WebService(managementObj));
					};
				}
			}
			// The caller receives the list as a plain list, and nothing here keeps a reference to
			// it or to the scope.
			return data;
		}
    }
}
