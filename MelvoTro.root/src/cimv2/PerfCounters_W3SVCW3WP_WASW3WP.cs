/*
 * Wraps three WMI performance-counter classes from the root\cimv2 namespace so that their
 * properties can be read as typed C# properties: raw web-worker counters, formatted
 * activation-service counters for the worker process, and the raw form of those same
 * activation-service counters. Each class holds one ManagementObject, and every property reads or
 * writes one named WMI property on it. The static GetInstances method on each class connects to a
 * machine, runs a WQL select on that class, and wraps each returned object. Instances should come
 * from GetInstances or from a ManagementObject of the matching WMI class; the wrapper never checks
 * the class it is given.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Linq;

namespace MelvoTro.root.cimv2 {

	/// <summary>
	/// Raw counter wrapper: most numeric properties hold uncooked values, so rates and percentages
	/// have to be computed by the caller from two samples or from a value and its _Base partner.
	/// </summary>
	public class Win32_PerfRawData_W3SVCW3WPCounterProvider_W3SVCW3WP {

		/// <summary>
		/// The object is stored as given, with no null check or class check; a null object makes
		/// every property access throw NullReferenceException.
		/// </summary>
		public Win32_PerfRawData_W3SVCW3WPCounterProvider_W3SVCW3WP(ManagementObject obj) { ManagementObject = obj; }

		/// <summary>
		/// The only state in the wrapper; every property below reads through it, so replacing it
		/// switches all of them to another WMI instance at once.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		public uint? ActiveFlushedEntries
		{
			// The as-cast gives null both when the WMI property is null and when the boxed value
			// is of another type, so a null here does not always mean the counter was empty.
			get{ return ManagementObject["ActiveFlushedEntries"] as uint?; }
			// Writes into the wrapped ManagementObject held in memory; assigning null clears the
			// property value on that object.
			set{ ManagementObject["ActiveFlushedEntries"] = value; }
		}

		public uint? ActiveRequests
		{
			get{ return ManagementObject["ActiveRequests"] as uint?; }
			set{ ManagementObject["ActiveRequests"] = value; }
		}

		public uint? ActiveThreadsCount
		{
			get{ return ManagementObject["ActiveThreadsCount"] as uint?; }
			set{ ManagementObject["ActiveThreadsCount"] = value; }
		}

		public string Caption
		{
			get{ return ManagementObject["Caption"] as string; }
			set{ ManagementObject["Caption"] = value; }
		}

		/// <summary>
		/// Typed as ulong?, unlike most counters here; if WMI boxes this value as a different
		/// integer type, the as-cast returns null rather than converting it.
		/// </summary>
		public ulong? CurrentFileCacheMemoryUsage
		{
			get{ return ManagementObject["CurrentFileCacheMemoryUsage"] as ulong?; }
			set{ ManagementObject["CurrentFileCacheMemoryUsage"] = value; }
		}

		public uint? CurrentFilesCached
		{
			get{ return ManagementObject["CurrentFilesCached"] as uint?; }
			set{ ManagementObject["CurrentFilesCached"] = value; }
		}

		public uint? CurrentMetadataCached
		{
			get{ return ManagementObject["CurrentMetadataCached"] as uint?; }
			set{ ManagementObject["CurrentMetadataCached"] = value; }
		}

		public uint? CurrentURIsCached
		{
			get{ return ManagementObject["CurrentURIsCached"] as uint?; }
			set{ ManagementObject["CurrentURIsCached"] = value; }
		}

		public string Description
		{
			get{ return ManagementObject["Description"] as string; }
			set{ ManagementObject["Description"] = value; }
		}

		public uint? FileCacheFlushes
		{
			get{ return ManagementObject["FileCacheFlushes"] as uint?; }
			set{ ManagementObject["FileCacheFlushes"] = value; }
		}

		public uint? FileCacheHits
		{
			get{ return ManagementObject["FileCacheHits"] as uint?; }
			set{ ManagementObject["FileCacheHits"] = value; }
		}

		/// <summary>
		/// In raw data a PerSec counter holds a running count, not a rate. Two samples of 500 and
		/// 800 taken with Timestamp_PerfTime 3,000,000 ticks apart at Frequency_PerfTime 1,000,000
		/// give (800 - 500) / 3 = 100 per second.
		/// </summary>
		public uint? FileCacheHitsPersec
		{
			get{ return ManagementObject["FileCacheHitsPersec"] as uint?; }
			set{ ManagementObject["FileCacheHitsPersec"] = value; }
		}

		public uint? FileCacheMisses
		{
			get{ return ManagementObject["FileCacheMisses"] as uint?; }
			set{ ManagementObject["FileCacheMisses"] = value; }
		}

		public uint? FileCacheMissesPersec
		{
			get{ return ManagementObject["FileCacheMissesPersec"] as uint?; }
			set{ ManagementObject["FileCacheMissesPersec"] = value; }
		}

		/// <summary>
		/// Paired with Timestamp_Object; the difference between two Timestamp_Object samples
		/// divided by this frequency gives the elapsed seconds for counters based on object time.
		/// </summary>
		public ulong? Frequency_Object
		{
			get{ return ManagementObject["Frequency_Object"] as ulong?; }
			set{ ManagementObject["Frequency_Object"] = value; }
		}

		/// <summary>
		/// Ticks per second of Timestamp_PerfTime. For example, a frequency of 10,000,000 and a
		/// timestamp difference of 20,000,000 give 2 seconds between two samples.
		/// </summary>
		public ulong? Frequency_PerfTime
		{
			get{ return ManagementObject["Frequency_PerfTime"] as ulong?; }
			set{ ManagementObject["Frequency_PerfTime"] = value; }
		}

		/// <summary>
		/// Timestamp_Sys100NS counts 100-nanosecond units, so this frequency is 10,000,000 when
		/// set. A timestamp difference of 50,000,000 is then 5 seconds.
		/// </summary>
		public ulong? Frequency_Sys100NS
		{
			get{ return ManagementObject["Frequency_Sys100NS"] as ulong?; }
			set{ ManagementObject["Frequency_Sys100NS"] = value; }
		}

		public ulong? MaximumFileCacheMemoryUsage
		{
			get{ return ManagementObject["MaximumFileCacheMemoryUsage"] as ulong?; }
			set{ ManagementObject["MaximumFileCacheMemoryUsage"] = value; }
		}

		public uint? MaximumThreadsCount
		{
			get{ return ManagementObject["MaximumThreadsCount"] as uint?; }
			set{ ManagementObject["MaximumThreadsCount"] = value; }
		}

		public uint? MetadataCacheFlushes
		{
			get{ return ManagementObject["MetadataCacheFlushes"] as uint?; }
			set{ ManagementObject["MetadataCacheFlushes"] = value; }
		}

		public uint? MetadataCacheHits
		{
			get{ return ManagementObject["MetadataCacheHits"] as uint?; }
			set{ ManagementObject["MetadataCacheHits"] = value; }
		}

		public uint? MetadataCacheHitsPersec
		{
			get{ return ManagementObject["MetadataCacheHitsPersec"] as uint?; }
			set{ ManagementObject["MetadataCacheHitsPersec"] = value; }
		}

		public uint? MetadataCacheMisses
		{
			get{ return ManagementObject["MetadataCacheMisses"] as uint?; }
			set{ ManagementObject["MetadataCacheMisses"] = value; }
		}

		public uint? MetadataCacheMissesPersec
		{
			get{ return ManagementObject["MetadataCacheMissesPersec"] as uint?; }
			set{ ManagementObject["MetadataCacheMissesPersec"] = value; }
		}

		public string Name
		{
			get{ return ManagementObject["Name"] as string; }
			set{ ManagementObject["Name"] = value; }
		}

		public uint? OutputCacheCurrentFlushedItems
		{
			get{ return ManagementObject["OutputCacheCurrentFlushedItems"] as uint?; }
			set{ ManagementObject["OutputCacheCurrentFlushedItems"] = value; }
		}

		public uint? OutputCacheCurrentItems
		{
			get{ return ManagementObject["OutputCacheCurrentItems"] as uint?; }
			set{ ManagementObject["OutputCacheCurrentItems"] = value; }
		}

		public ulong? OutputCacheCurrentMemoryUsage
		{
			get{ return ManagementObject["OutputCacheCurrentMemoryUsage"] as ulong?; }
			set{ ManagementObject["OutputCacheCurrentMemoryUsage"] = value; }
		}

		public uint? OutputCacheHitsPersec
		{
			get{ return ManagementObject["OutputCacheHitsPersec"] as uint?; }
			set{ ManagementObject["OutputCacheHitsPersec"] = value; }
		}

		public uint? OutputCacheMissesPersec
		{
			get{ return ManagementObject["OutputCacheMissesPersec"] as uint?; }
			set{ ManagementObject["OutputCacheMissesPersec"] = value; }
		}

		public uint? OutputCacheTotalFlushedItems
		{
			get{ return ManagementObject["OutputCacheTotalFlushedItems"] as uint?; }
			set{ ManagementObject["OutputCacheTotalFlushedItems"] = value; }
		}

		public uint? OutputCacheTotalFlushes
		{
			get{ return ManagementObject["OutputCacheTotalFlushes"] as uint?; }
			set{ ManagementObject["OutputCacheTotalFlushes"] = value; }
		}

		public uint? OutputCacheTotalHits
		{
			get{ return ManagementObject["OutputCacheTotalHits"] as uint?; }
			set{ ManagementObject["OutputCacheTotalHits"] = value; }
		}

		public uint? OutputCacheTotalMisses
		{
			get{ return ManagementObject["OutputCacheTotalMisses"] as uint?; }
			set{ ManagementObject["OutputCacheTotalMisses"] = value; }
		}

		/// <summary>
		/// Numerator of a fraction counter. Its percentage is this value divided by
		/// Percent401HTTPResponseSent_Base times 100: 6 over a base of 300 gives 2 percent. Both
		/// must come from the same sample, and a base of 0 leaves the percentage undefined.
		/// </summary>
		public uint? Percent401HTTPResponseSent
		{
			get{ return ManagementObject["Percent401HTTPResponseSent"] as uint?; }
			set{ ManagementObject["Percent401HTTPResponseSent"] = value; }
		}

		/// <summary>
		/// Denominator for Percent401HTTPResponseSent; the same value/base pairing applies to the
		/// 403, 404 and 500 counters below.
		/// </summary>
		public uint? Percent401HTTPResponseSent_Base
		{
			get{ return ManagementObject["Percent401HTTPResponseSent_Base"] as uint?; }
			set{ ManagementObject["Percent401HTTPResponseSent_Base"] = value; }
		}

		public uint? Percent403HTTPResponseSent
		{
			get{ return ManagementObject["Percent403HTTPResponseSent"] as uint?; }
			set{ ManagementObject["Percent403HTTPResponseSent"] = value; }
		}

		public uint? Percent403HTTPResponseSent_Base
		{
			get{ return ManagementObject["Percent403HTTPResponseSent_Base"] as uint?; }
			set{ ManagementObject["Percent403HTTPResponseSent_Base"] = value; }
		}

		public uint? Percent404HTTPResponseSent
		{
			get{ return ManagementObject["Percent404HTTPResponseSent"] as uint?; }
			set{ ManagementObject["Percent404HTTPResponseSent"] = value; }
		}

		public uint? Percent404HTTPResponseSent_Base
		{
			get{ return ManagementObject["Percent404HTTPResponseSent_Base"] as uint?; }
			set{ ManagementObject["Percent404HTTPResponseSent_Base"] = value; }
		}

		public uint? Percent500HTTPResponseSent
		{
			get{ return ManagementObject["Percent500HTTPResponseSent"] as uint?; }
			set{ ManagementObject["Percent500HTTPResponseSent"] = value; }
		}

		public uint? Percent500HTTPResponseSent_Base
		{
			get{ return ManagementObject["Percent500HTTPResponseSent_Base"] as uint?; }
			set{ ManagementObject["Percent500HTTPResponseSent_Base"] = value; }
		}

		/// <summary>
		/// Cumulative like the other raw PerSec counters; a request rate needs two samples and the
		/// PerfTime timestamp and frequency to divide the count difference by the elapsed seconds.
		/// </summary>
		public uint? RequestsPerSec
		{
			get{ return ManagementObject["RequestsPerSec"] as uint?; }
			set{ ManagementObject["RequestsPerSec"] = value; }
		}

		/// <summary>
		/// Read together with Frequency_Object from the same instance, since the timestamp alone
		/// has no unit.
		/// </summary>
		public ulong? Timestamp_Object
		{
			get{ return ManagementObject["Timestamp_Object"] as ulong?; }
			set{ ManagementObject["Timestamp_Object"] = value; }
		}

		public ulong? Timestamp_PerfTime
		{
			get{ return ManagementObject["Timestamp_PerfTime"] as ulong?; }
			set{ ManagementObject["Timestamp_PerfTime"] = value; }
		}


		/// <summary>
		/// In 100-nanosecond units; a difference of 10,000,000 between two samples equals one
		/// second.
		/// </summary>
		public ulong? Timestamp_Sys100NS
		{
			get{ return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
			set{ ManagementObject["Timestamp_Sys100NS"] = value; }
		}

		public uint? TotalFilesCached
		{
			get{ return ManagementObject["TotalFilesCached"] as uint?; }
			set{ ManagementObject["TotalFilesCached"] = value; }
		}

		public uint? TotalFlushedFiles
		{
			get{ return ManagementObject["TotalFlushedFiles"] as uint?; }
			set{ ManagementObject["TotalFlushedFiles"] = value; }
		}

		public uint? TotalFlushedMetadata
		{
			get{ return ManagementObject["TotalFlushedMetadata"] as uint?; }
			set{ ManagementObject["TotalFlushedMetadata"] = value; }
		}

		public uint? TotalFlushedURIs
		{
			get{ return ManagementObject["TotalFlushedURIs"] as uint?; }
			set{ ManagementObject["TotalFlushedURIs"] = value; }
		}

		public uint? TotalHTTPRequestsServed
		{
			get{ return ManagementObject["TotalHTTPRequestsServed"] as uint?; }
			set{ ManagementObject["TotalHTTPRequestsServed"] = value; }
		}

		public uint? TotalMetadataCached
		{
			get{ return ManagementObject["TotalMetadataCached"] as uint?; }
			set{ ManagementObject["TotalMetadataCached"] = value; }
		}

		public uint? TotalThreads
		{
			get{ return ManagementObject["TotalThreads"] as uint?; }
			set{ ManagementObject["TotalThreads"] = value; }
		}

		public uint? TotalURIsCached
		{
			get{ return ManagementObject["TotalURIsCached"] as uint?; }
			set{ ManagementObject["TotalURIsCached"] = value; }
		}

		public uint? URICacheFlushes
		{
			get{ return ManagementObject["URICacheFlushes"] as uint?; }
			set{ ManagementObject["URICacheFlushes"] = value; }
		}

		public uint? URICacheHits
		{
			get{ return ManagementObject["URICacheHits"] as uint?; }
			set{ ManagementObject["URICacheHits"] = value; }
		}

		public uint? UriCacheHitsPersec
		{
			get{ return ManagementObject["UriCacheHitsPersec"] as uint?; }
			set{ ManagementObject["UriCacheHitsPersec"] = value; }
		}

		public uint? URICacheMisses
		{
			get{ return ManagementObject["URICacheMisses"] as uint?; }
			set{ ManagementObject["URICacheMisses"] = value; }
		}

		public uint? UriCacheMissesPersec
		{
			get{ return ManagementObject["UriCacheMissesPersec"] as uint?; }
			set{ ManagementObject["UriCacheMissesPersec"] = value; }
		}

		public uint? WebSocketActiveRequests
		{
			get{ return ManagementObject["WebSocketActiveRequests"] as uint?; }
			set{ ManagementObject["WebSocketActiveRequests"] = value; }
		}

		public uint? WebSocketConnectionAttemptsPerSec
		{
			get{ return ManagementObject["WebSocketConnectionAttemptsPerSec"] as uint?; }
			set{ ManagementObject["WebSocketConnectionAttemptsPerSec"] = value; }
		}

		public uint? WebSocketConnectionsAcceptedPerSec
		{
			get{ return ManagementObject["WebSocketConnectionsAcceptedPerSec"] as uint?; }
			set{ ManagementObject["WebSocketConnectionsAcceptedPerSec"] = value; }
		}

		public uint? WebSocketConnectionsRejectedPerSec
		{
			get{ return ManagementObject["WebSocketConnectionsRejectedPerSec"] as uint?; }
			set{ ManagementObject["WebSocketConnectionsRejectedPerSec"] = value; }
		}

		/// <summary>
		/// Connects, queries and wraps in one call, returning a fully filled list; no match gives
		/// an empty list, and connection or query errors propagate out of scope.Connect or the
		/// searcher. Defaults query the local machine with no filter and a 20-minute search
		/// timeout.
		/// </summary>
		public static IList<Win32_PerfRawData_W3SVCW3WPCounterProvider_W3SVCW3WP> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var instances = new List<Win32_PerfRawData_W3SVCW3WPCounterProvider_W3SVCW3WP>();
			// With the default "." the path becomes \\.\root\cimv2, the local machine; a host name
			// such as web01 gives \\web01\root\cimv2.
			var scope     = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// Connecting before building the query means a bad host or namespace fails here,
			// before any search runs.
			scope.Connect();
			var sQuery = @"select * from Win32_PerfRawData_W3SVCW3WPCounterProvider_W3SVCW3WP";
			// A null or empty filter leaves the select unrestricted. A filter of Name = '_Total'
			// gives select * from Win32_PerfRawData_W3SVCW3WPCounterProvider_W3SVCW3WP where Name
			// = '_Total'; the text is appended as written, so it must be valid WQL.
			if (!string.IsNullOrEmpty(filter)) {
				sQuery += @" where " + filter;
			}
			var oQuery    = new ObjectQuery(sQuery);
			// The using block disposes the searcher once all results are wrapped.
			using (var oSearcher = new ManagementObjectSearcher(scope, oQuery)) {
				// TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so
				// the default 20 means 20 minutes and 1 means one minute. It applies only to this
				// search, not to the Connect call made earlier.
				oSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			
				// Get runs the query; the collection is enumerated fully inside this using block,
				// so results must be wrapped before it is disposed.
				using (var oResults = oSearcher.Get()) {
					foreach (ManagementObject oReturn in oResults) {
						// Each result is cast to ManagementObject by the foreach and wrapped
						// without copying its property values.
						instances.Add(new Win32_PerfRawData_W3SVCW3WPCounterProvider_W3SVCW3WP(oReturn));
					}
				}
			}
			// The list holds one wrapper per returned instance, in the order the searcher produced
			// them.
			return instances;
		}
	}


	/// <summary>
	/// Formatted counter wrapper: values here are already computed by WMI, so unlike the raw
	/// classes they need no second sample, yet the same frequency and timestamp properties are
	/// exposed.
	/// </summary>
	public class Win32_PerfFormattedData_WASW3WPCounterProvider_WASW3WP {

		public Win32_PerfFormattedData_WASW3WPCounterProvider_WASW3WP(ManagementObject obj) { ManagementObject = obj; }

		/// <summary>
		/// Shared state for all properties of this wrapper, as in the raw classes.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		public uint? ActiveListenerChannels
		{
			get{ return ManagementObject["ActiveListenerChannels"] as uint?; }
			set{ ManagementObject["ActiveListenerChannels"] = value; }
		}

		public uint? ActiveProtocolHandlers
		{
			get{ return ManagementObject["ActiveProtocolHandlers"] as uint?; }
			set{ ManagementObject["ActiveProtocolHandlers"] = value; }
		}

		public string Caption
		{
			get{ return ManagementObject["Caption"] as string; }
			set{ ManagementObject["Caption"] = value; }
		}

		public string Description
		{
			get{ return ManagementObject["Description"] as string; }
			set{ ManagementObject["Description"] = value; }
		}

		/// <summary>
		/// Present on the formatted class as well; for a formatted value it is not needed to read
		/// the counter itself.
		/// </summary>
		public ulong? Frequency_Object
		{
			get{ return ManagementObject["Frequency_Object"] as ulong?; }
			set{ ManagementObject["Frequency_Object"] = value; }
		}

		public ulong? Frequency_PerfTime
		{
			get{ return ManagementObject["Frequency_PerfTime"] as ulong?; }
			set{ ManagementObject["Frequency_PerfTime"] = value; }
		}

		public ulong? Frequency_Sys100NS
		{
			get{ return ManagementObject["Frequency_Sys100NS"] as ulong?; }
			set{ ManagementObject["Frequency_Sys100NS"] = value; }
		}

		/// <summary>
		/// A ulong? property; the as-cast returns null if the stored value is boxed as another
		/// type.
		/// </summary>
		public ulong? HealthPingReplyLatency
		{
			get{ return ManagementObject["HealthPingReplyLatency"] as ulong?; }
			set{ ManagementObject["HealthPingReplyLatency"] = value; }
		}

		public string Name
		{
			get{ return ManagementObject["Name"] as string; }
			set{ ManagementObject["Name"] = value; }
		}

		public ulong? Timestamp_Object
		{
			get{ return ManagementObject["Timestamp_Object"] as ulong?; }
			set{ ManagementObject["Timestamp_Object"] = value; }
		}

		public ulong? Timestamp_PerfTime
		{
			get{ return ManagementObject["Timestamp_PerfTime"] as ulong?; }
			set{ ManagementObject["Timestamp_PerfTime"] = value; }
		}


		public ulong? Timestamp_Sys100NS
		{
			get{ return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
			set{ ManagementObject["Timestamp_Sys100NS"] = value; }
		}

		public uint? TotalHealthPings
		{
			get{ return ManagementObject["TotalHealthPings"] as uint?; }
			set{ ManagementObject["TotalHealthPings"] = value; }
		}

		public uint? TotalMessagesSenttoWAS
		{
			get{ return ManagementObject["TotalMessagesSenttoWAS"] as uint?; }
			set{ ManagementObject["TotalMessagesSenttoWAS"] = value; }
		}

		public uint? TotalRequestsServed
		{
			get{ return ManagementObject["TotalRequestsServed"] as uint?; }
			set{ ManagementObject["TotalRequestsServed"] = value; }
		}

		public uint? TotalRuntimeStatusQueries
		{
			get{ return ManagementObject["TotalRuntimeStatusQueries"] as uint?; }
			set{ ManagementObject["TotalRuntimeStatusQueries"] = value; }
		}

		public uint? TotalWASMessagesReceived
		{
			get{ return ManagementObject["TotalWASMessagesReceived"] as uint?; }
			set{ ManagementObject["TotalWASMessagesReceived"] = value; }
		}

		/// <summary>
		/// Same connect, query and wrap sequence as the raw W3SVC method, against the formatted
		/// activation-service class.
		/// </summary>
		public static IList<Win32_PerfFormattedData_WASW3WPCounterProvider_WASW3WP> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var instances = new List<Win32_PerfFormattedData_WASW3WPCounterProvider_WASW3WP>();
			var scope     = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			// Only the class name differs from the other GetInstances methods; an unrecognised
			// filter makes the search fail rather than returning an empty list.
			var sQuery = @"select * from Win32_PerfFormattedData_WASW3WPCounterProvider_WASW3WP";
			if (!string.IsNullOrEmpty(filter)) {
				sQuery += @" where " + filter;
			}
			var oQuery    = new ObjectQuery(sQuery);
			using (var oSearcher = new ManagementObjectSearcher(scope, oQuery)) {
				// Again in minutes: the default 20 allows the search up to twenty minutes.
				oSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			
				using (var oResults = oSearcher.Get()) {
					foreach (ManagementObject oReturn in oResults) {
						instances.Add(new Win32_PerfFormattedData_WASW3WPCounterProvider_WASW3WP(oReturn));
					}
				}
			}
			// Each element wraps one formatted instance returned by the query.
			return instances;
		}
	}


	/// <summary>
	/// Raw counterpart of the formatted activation-service class: it has the same property names,
	/// but values are uncooked and must be combined with the timestamp and frequency properties to
	/// get rates.
	/// </summary>
	public class Win32_PerfRawData_WASW3WPCounterProvider_WASW3WP {

		public Win32_PerfRawData_WASW3WPCounterProvider_WASW3WP(ManagementObject obj) { ManagementObject = obj; }

		/// <summary>
		/// The wrapped object; all properties of this class read and write through it.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		public uint? ActiveListenerChannels
		{
			get{ return ManagementObject["ActiveListenerChannels"] as uint?; }
			set{ ManagementObject["ActiveListenerChannels"] = value; }
		}

		public uint? ActiveProtocolHandlers
		{
			get{ return ManagementObject["ActiveProtocolHandlers"] as uint?; }
			set{ ManagementObject["ActiveProtocolHandlers"] = value; }
		}

		public string Caption
		{
			get{ return ManagementObject["Caption"] as string; }
			set{ ManagementObject["Caption"] = value; }
		}

		public string Description
		{
			get{ return ManagementObject["Description"] as string; }
			set{ ManagementObject["Description"] = value; }
		}

		public ulong? Frequency_Object
		{
			get{ return ManagementObject["Frequency_Object"] as ulong?; }
			set{ ManagementObject["Frequency_Object"] = value; }
		}

		public ulong? Frequency_PerfTime
		{
			get{ return ManagementObject["Frequency_PerfTime"] as ulong?; }
			set{ ManagementObject["Frequency_PerfTime"] = value; }
		}

		public ulong? Frequency_Sys100NS
		{
			get{ return ManagementObject["Frequency_Sys100NS"] as ulong?; }
			set{ ManagementObject["Frequency_Sys100NS"] = value; }
		}

		/// <summary>
		/// Raw form of the latency value, so its meaning depends on the counter type and the
		/// frequency properties rather than being usable as read.
		/// </summary>
		public ulong? HealthPingReplyLatency
		{
			get{ return ManagementObject["HealthPingReplyLatency"] as ulong?; }
			set{ ManagementObject["HealthPingReplyLatency"] = value; }
		}

		public string Name
		{
			get{ return ManagementObject["Name"] as string; }
			set{ ManagementObject["Name"] = value; }
		}

		public ulong? Timestamp_Object
		{
			get{ return ManagementObject["Timestamp_Object"] as ulong?; }
			set{ ManagementObject["Timestamp_Object"] = value; }
		}

		public ulong? Timestamp_PerfTime
		{
			get{ return ManagementObject["Timestamp_PerfTime"] as ulong?; }
			set{ ManagementObject["Timestamp_PerfTime"] = value; }
		}


		public ulong? Timestamp_Sys100NS
		{
			get{ return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
			set{ ManagementObject["Timestamp_Sys100NS"] = value; }
		}

		/// <summary>
		/// A running total; the count for an interval is the difference between two samples, for
		/// example 1,250 minus 1,200 gives 50 pings between them.
		/// </summary>
		public uint? TotalHealthPings
		{
			get{ return ManagementObject["TotalHealthPings"] as uint?; }
			set{ ManagementObject["TotalHealthPings"] = value; }
		}

		public uint? TotalMessagesSenttoWAS
		{
			get{ return ManagementObject["TotalMessagesSenttoWAS"] as uint?; }
			set{ ManagementObject["TotalMessagesSenttoWAS"] = value; }
		}

		public uint? TotalRequestsServed
		{
			get{ return ManagementObject["TotalRequestsServed"] as uint?; }
			set{ ManagementObject["TotalRequestsServed"] = value; }
		}

		public uint? TotalRuntimeStatusQueries
		{
			get{ return ManagementObject["TotalRuntimeStatusQueries"] as uint?; }
			set{ ManagementObject["TotalRuntimeStatusQueries"] = value; }
		}

		public uint? TotalWASMessagesReceived
		{
			get{ return ManagementObject["TotalWASMessagesReceived"] as uint?; }
			set{ ManagementObject["TotalWASMessagesReceived"] = value; }
		}

		/// <summary>
		/// Identical in structure to the other two GetInstances methods, querying the raw
		/// activation-service class.
		/// </summary>
		public static IList<Win32_PerfRawData_WASW3WPCounterProvider_WASW3WP> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var instances = new List<Win32_PerfRawData_WASW3WPCounterProvider_WASW3WP>();
			var scope     = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			// A non-empty filter is appended after a where keyword in the same way as the other
			// queries.
			var sQuery = @"select * from Win32_PerfRawData_WASW3WPCounterProvider_WASW3WP";
			if (!string.IsNullOrEmpty(filter)) {
				sQuery += @" where " + filter;
			}
			var oQuery    = new ObjectQuery(sQuery);
			using (var oSearcher = new ManagementObjectSearcher(scope, oQuery)) {
				// The connectTimeout value is read as minutes by this TimeSpan constructor.
				oSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			
				using (var oResults = oSearcher.Get()) {
					foreach (ManagementObject oReturn in oResults) {
						instances.Add(new Win32_PerfRawData_WASW3WPCounterProvider_WASW3WP(oReturn));
					}
				}
			}
			// Returned list is fully filled before return and is empty when the query matches no
			// instances.
			return instances;
		}
	}
}
