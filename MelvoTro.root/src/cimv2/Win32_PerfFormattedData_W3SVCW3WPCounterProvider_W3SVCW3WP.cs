using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.ComponentModel;

namespace MelvoTro.root.cimv2
{
	// WMI class: root.cimv2.Win32_PerfFormattedData_W3SVCW3WPCounterProvider_W3SVCW3WP
	/// <summary>
  /// WMI class representation for Win32_PerfFormattedData_W3SVCW3WPCounterProvider_W3SVCW3WP
	/// <para>
	/// You can use the GetInstances(string filter) method to get instances of the class from
	/// a computer and optionally filter the result set using a WMI Query Language (WQL) filter.
	/// </para>
	/// <para>
	/// In the filter string leave out the "where" keyword.
	/// </para>
	/// 
	/// <para>
	/// If you are working in a distributed environment, you can set the computer name to connect to when setting up the ManagementScope object.
	/// </para>
	/// </summary>
	public class Win32_PerfFormattedData_W3SVCW3WPCounterProvider_W3SVCW3WP
	{
		/// <summary>
		/// <para>Native WMI object under the WMI representation.</para>
		/// </summary>
		public ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// <para>Indicates the number of items in the output cache that are currently being flushed.</para>
		/// </summary>
		public System.UInt32? ActiveFlushedEntries {
			get { return ManagementObject["ActiveFlushedEntries"] as System.UInt32? ; }
			set { this.ManagementObject["ActiveFlushedEntries"] = value; }
		}
		/// <summary>
		/// <para>Number of requests that are currently being processed.</para>
		/// </summary>
		public System.UInt32? ActiveRequests {
			get { return ManagementObject["ActiveRequests"] as System.UInt32? ; }
			set { this.ManagementObject["ActiveRequests"] = value; }
		}
		/// <summary>
		/// <para>Number of threads that are currently active.</para>
		/// </summary>
		public System.UInt32? ActiveThreadsCount {
			get { return ManagementObject["ActiveThreadsCount"] as System.UInt32? ; }
			set { this.ManagementObject["ActiveThreadsCount"] = value; }
		}
		/// <summary>
		/// <para>Caption.</para>
		/// </summary>
		public string Caption {
			get { return ManagementObject["Caption"] as string; }
			set { this.ManagementObject["Caption"] = value; }
		}
		/// <summary>
		/// <para>Number of bytes currently used by the file cache.</para>
		/// </summary>
		public System.UInt64? CurrentFileCacheMemoryUsage {
			get { return ManagementObject["CurrentFileCacheMemoryUsage"] as System.UInt64? ; }
			set { this.ManagementObject["CurrentFileCacheMemoryUsage"] = value; }
		}
		/// <summary>
		/// <para>Number of file handles currently in the file cache.</para>
		/// </summary>
		public System.UInt32? CurrentFilesCached {
			get { return ManagementObject["CurrentFilesCached"] as System.UInt32? ; }
			set { this.ManagementObject["CurrentFilesCached"] = value; }
		}
		/// <summary>
		/// <para>Number of metadata information blocks currently in the metadata cache.</para>
		/// </summary>
		public System.UInt32? CurrentMetadataCached {
			get { return ManagementObject["CurrentMetadataCached"] as System.UInt32? ; }
			set { this.ManagementObject["CurrentMetadataCached"] = value; }
		}
		/// <summary>
		/// <para>Number of URI information blocks currently in the URI cache.</para>
		/// </summary>
		public System.UInt32? CurrentURIsCached {
			get { return ManagementObject["CurrentURIsCached"] as System.UInt32? ; }
			set { this.ManagementObject["CurrentURIsCached"] = value; }
		}
		/// <summary>
		/// <para>Description.</para>
		/// </summary>
		public string Description {
			get { return ManagementObject["Description"] as string; }
			set { this.ManagementObject["Description"] = value; }
		}
		/// <summary>
		/// <para>Number of times a change number has triggered a file cache flush.</para>
		/// </summary>
		public System.UInt32? FileCacheFlushes {
			get { return ManagementObject["FileCacheFlushes"] as System.UInt32? ; }
			set { this.ManagementObject["FileCacheFlushes"] = value; }
		}
		/// <summary>
		/// <para>Number of file handles currently cached.</para>
		/// </summary>
		public System.UInt32? FileCacheHits {
			get { return ManagementObject["FileCacheHits"] as System.UInt32? ; }
			set { this.ManagementObject["FileCacheHits"] = value; }
		}
		/// <summary>
		/// <para>Rate of successful file handle requests found in the file cache.</para>
		/// </summary>
		public System.UInt32? FileCacheHitsPersec {
			get { return ManagementObject["FileCacheHitsPersec"] as System.UInt32? ; }
			set { this.ManagementObject["FileCacheHitsPersec"] = value; }
		}
		/// <summary>
		/// <para>Number of failed file handle requests.</para>
		/// </summary>
		public System.UInt32? FileCacheMisses {
			get { return ManagementObject["FileCacheMisses"] as System.UInt32? ; }
			set { this.ManagementObject["FileCacheMisses"] = value; }
		}
		/// <summary>
		/// <para>Rate of failed file handle requests.</para>
		/// </summary>
		public System.UInt32? FileCacheMissesPersec {
			get { return ManagementObject["FileCacheMissesPersec"] as System.UInt32? ; }
			set { this.ManagementObject["FileCacheMissesPersec"] = value; }
		}
		/// <summary>
		/// <para>Frequency_Object</para>
		/// </summary>
		public System.UInt64? Frequency_Object {
			get { return ManagementObject["Frequency_Object"] as System.UInt64? ; }
			set { this.ManagementObject["Frequency_Object"] = value; }
		}
		/// <summary>
		/// <para>Frequency_PerfTime</para>
		/// </summary>
		public System.UInt64? Frequency_PerfTime {
			get { return ManagementObject["Frequency_PerfTime"] as System.UInt64? ; }
			set { this.ManagementObject["Frequency_PerfTime"] = value; }
		}
		/// <summary>
		/// <para>Frequency_Sys100NS</para>
		/// </summary>
		public System.UInt64? Frequency_Sys100NS {
			get { return ManagementObject["Frequency_Sys100NS"] as System.UInt64? ; }
			set { this.ManagementObject["Frequency_Sys100NS"] = value; }
		}
		/// <summary>
		/// <para>Maximum number of bytes that can be used by the file cache.</para>
		/// </summary>
		public System.UInt64? MaximumFileCacheMemoryUsage {
			get { return ManagementObject["MaximumFileCacheMemoryUsage"] as System.UInt64? ; }
			set { this.ManagementObject["MaximumFileCacheMemoryUsage"] = value; }
		}
		/// <summary>
		/// <para>Maximum number of threads running at one time.</para>
		/// </summary>
		public System.UInt32? MaximumThreadsCount {
			get { return ManagementObject["MaximumThreadsCount"] as System.UInt32? ; }
			set { this.ManagementObject["MaximumThreadsCount"] = value; }
		}
		/// <summary>
		/// <para>Number of times a change number has triggered a metadata cache flush.</para>
		/// </summary>
		public System.UInt32? MetadataCacheFlushes {
			get { return ManagementObject["MetadataCacheFlushes"] as System.UInt32? ; }
			set { this.ManagementObject["MetadataCacheFlushes"] = value; }
		}
		/// <summary>
		/// <para>Number of metadata information blocks currently cached.</para>
		/// </summary>
		public System.UInt32? MetadataCacheHits {
			get { return ManagementObject["MetadataCacheHits"] as System.UInt32? ; }
			set { this.ManagementObject["MetadataCacheHits"] = value; }
		}
		/// <summary>
		/// <para>Rate of successful metadata lookups found in the metadata cache.</para>
		/// </summary>
		public System.UInt32? MetadataCacheHitsPersec {
			get { return ManagementObject["MetadataCacheHitsPersec"] as System.UInt32? ; }
			set { this.ManagementObject["MetadataCacheHitsPersec"] = value; }
		}
		/// <summary>
		/// <para>Number of failed metadata lookups.</para>
		/// </summary>
		public System.UInt32? MetadataCacheMisses {
			get { return ManagementObject["MetadataCacheMisses"] as System.UInt32? ; }
			set { this.ManagementObject["MetadataCacheMisses"] = value; }
		}
		/// <summary>
		/// <para>Rate of failed metadata lookups.</para>
		/// </summary>
		public System.UInt32? MetadataCacheMissesPersec {
			get { return ManagementObject["MetadataCacheMissesPersec"] as System.UInt32? ; }
			set { this.ManagementObject["MetadataCacheMissesPersec"] = value; }
		}
		/// <summary>
		/// <para>Name.</para>
		/// </summary>
		public string Name {
			get { return ManagementObject["Name"] as string; }
			set { this.ManagementObject["Name"] = value; }
		}
		/// <summary>
		/// <para>Number of items currently being flushed.</para>
		/// </summary>
		public System.UInt32? OutputCacheCurrentFlushedItems {
			get { return ManagementObject["OutputCacheCurrentFlushedItems"] as System.UInt32? ; }
			set { this.ManagementObject["OutputCacheCurrentFlushedItems"] = value; }
		}
		/// <summary>
		/// <para>Number of items stored in the output cache.</para>
		/// </summary>
		public System.UInt32? OutputCacheCurrentItems {
			get { return ManagementObject["OutputCacheCurrentItems"] as System.UInt32? ; }
			set { this.ManagementObject["OutputCacheCurrentItems"] = value; }
		}
		/// <summary>
		/// <para>Number of bytes currently used by the output cache.</para>
		/// </summary>
		public System.UInt64? OutputCacheCurrentMemoryUsage {
			get { return ManagementObject["OutputCacheCurrentMemoryUsage"] as System.UInt64? ; }
			set { this.ManagementObject["OutputCacheCurrentMemoryUsage"] = value; }
		}
		/// <summary>
		/// <para>Rate of successful output cache lookups.</para>
		/// </summary>
		public System.UInt32? OutputCacheHitsPersec {
			get { return ManagementObject["OutputCacheHitsPersec"] as System.UInt32? ; }
			set { this.ManagementObject["OutputCacheHitsPersec"] = value; }
		}
		/// <summary>
		/// <para>Rate of failed lookups in the output cache.</para>
		/// </summary>
		public System.UInt32? OutputCacheMissesPersec {
			get { return ManagementObject["OutputCacheMissesPersec"] as System.UInt32? ; }
			set { this.ManagementObject["OutputCacheMissesPersec"] = value; }
		}
		/// <summary>
		/// <para>Number of items that have been flushed because of age or memory required by new items.</para>
		/// </summary>
		public System.UInt32? OutputCacheTotalFlushedItems {
			get { return ManagementObject["OutputCacheTotalFlushedItems"] as System.UInt32? ; }
			set { this.ManagementObject["OutputCacheTotalFlushedItems"] = value; }
		}
		/// <summary>
		/// <para>Number of times the output cache was flushed because of age or memory required by new items.</para>
		/// </summary>
		public System.UInt32? OutputCacheTotalFlushes {
			get { return ManagementObject["OutputCacheTotalFlushes"] as System.UInt32? ; }
			set { this.ManagementObject["OutputCacheTotalFlushes"] = value; }
		}
		/// <summary>
		/// <para>Total number of output cache hits since the last WWW service restart.</para>
		/// </summary>
		public System.UInt32? OutputCacheTotalHits {
			get { return ManagementObject["OutputCacheTotalHits"] as System.UInt32? ; }
			set { this.ManagementObject["OutputCacheTotalHits"] = value; }
		}
		/// <summary>
		/// <para>Total number of output cache misses since the last service restart.</para>
		/// </summary>
		public System.UInt32? OutputCacheTotalMisses {
			get { return ManagementObject["OutputCacheTotalMisses"] as System.UInt32? ; }
			set { this.ManagementObject["OutputCacheTotalMisses"] = value; }
		}
		/// <summary>
		/// <para>Percentage of responses with Unauthorized 401 sent.</para>
		/// </summary>
		public System.UInt32? Percent401HTTPResponseSent {
			get { return ManagementObject["Percent401HTTPResponseSent"] as System.UInt32? ; }
			set { this.ManagementObject["Percent401HTTPResponseSent"] = value; }
		}
		/// <summary>
		/// <para>Percentage of responses with Forbidden 403 sent responses.</para>
		/// </summary>
		public System.UInt32? Percent403HTTPResponseSent {
			get { return ManagementObject["Percent403HTTPResponseSent"] as System.UInt32? ; }
			set { this.ManagementObject["Percent403HTTPResponseSent"] = value; }
		}
		/// <summary>
		/// <para>Percentage of responses with Not found 404 sent.</para>
		/// </summary>
		public System.UInt32? Percent404HTTPResponseSent {
			get { return ManagementObject["Percent404HTTPResponseSent"] as System.UInt32? ; }
			set { this.ManagementObject["Percent404HTTPResponseSent"] = value; }
		}
		/// <summary>
		/// <para>Percentage of responses with Internal Server Error 500 sent.</para>
		/// </summary>
		public System.UInt32? Percent500HTTPResponseSent {
			get { return ManagementObject["Percent500HTTPResponseSent"] as System.UInt32? ; }
			set { this.ManagementObject["Percent500HTTPResponseSent"] = value; }
		}
		/// <summary>
		/// <para>Rate of HTTP requests received by all the virtual roots (CGIs, ISAPIs, ASPs, static files, etc.).</para>
		/// </summary>
		public System.UInt32? RequestsPerSec {
			get { return ManagementObject["RequestsPerSec"] as System.UInt32? ; }
			set { this.ManagementObject["RequestsPerSec"] = value; }
		}
		/// <summary>
		/// <para>Timestamp_Object</para>
		/// </summary>
		public System.UInt64? Timestamp_Object {
			get { return ManagementObject["Timestamp_Object"] as System.UInt64? ; }
			set { this.ManagementObject["Timestamp_Object"] = value; }
		}
		/// <summary>
		/// <para>Timestamp_PerfTime</para>
		/// </summary>
		public System.UInt64? Timestamp_PerfTime {
			get { return ManagementObject["Timestamp_PerfTime"] as System.UInt64? ; }
			set { this.ManagementObject["Timestamp_PerfTime"] = value; }
		}
		/// <summary>
		/// <para>Timestamp_Sys100NS</para>
		/// </summary>
		public System.UInt64? Timestamp_Sys100NS {
			get { return ManagementObject["Timestamp_Sys100NS"] as System.UInt64? ; }
			set { this.ManagementObject["Timestamp_Sys100NS"] = value; }
		}
		/// <summary>
		/// <para>Total number of file handles to all cached files since the last HTTP service restart.</para>
		/// </summary>
		public System.UInt32? TotalFilesCached {
			get { return ManagementObject["TotalFilesCached"] as System.UInt32? ; }
			set { this.ManagementObject["TotalFilesCached"] = value; }
		}
		/// <summary>
		/// <para>Total number of times files have been flushed from the cache because of a cache flush notification or a change notification.</para>
		/// </summary>
		public System.UInt32? TotalFlushedFiles {
			get { return ManagementObject["TotalFlushedFiles"] as System.UInt32? ; }
			set { this.ManagementObject["TotalFlushedFiles"] = value; }
		}
		/// <summary>
		/// <para>Total number of metadata blocks that have been flushed from the cache because of a cache flush notification or a change notification.</para>
		/// </summary>
		public System.UInt32? TotalFlushedMetadata {
			get { return ManagementObject["TotalFlushedMetadata"] as System.UInt32? ; }
			set { this.ManagementObject["TotalFlushedMetadata"] = value; }
		}
		/// <summary>
		/// <para>Total number of URI information blocks that have been flushed from the cache because of a cache flush notification or a change notification.</para>
		/// </summary>
		public System.UInt32? TotalFlushedURIs {
			get { return ManagementObject["TotalFlushedURIs"] as System.UInt32? ; }
			set { this.ManagementObject["TotalFlushedURIs"] = value; }
		}
		/// <summary>
		/// <para>Total number of HTTP requests served since the last HTTP service restart.</para>
		/// </summary>
		public System.UInt32? TotalHTTPRequestsServed {
			get { return ManagementObject["TotalHTTPRequestsServed"] as System.UInt32? ; }
			set { this.ManagementObject["TotalHTTPRequestsServed"] = value; }
		}
		/// <summary>
		/// <para>Total number of metadata blocks allocated since the last metadata cache flush.</para>
		/// </summary>
		public System.UInt32? TotalMetadataCached {
			get { return ManagementObject["TotalMetadataCached"] as System.UInt32? ; }
			set { this.ManagementObject["TotalMetadataCached"] = value; }
		}
		/// <summary>
		/// <para>Total number of threads created since the service started.</para>
		/// </summary>
		public System.UInt32? TotalThreads {
			get { return ManagementObject["TotalThreads"] as System.UInt32? ; }
			set { this.ManagementObject["TotalThreads"] = value; }
		}
		/// <summary>
		/// <para>Total number of URI information blocks allocated since the last cache flush.</para>
		/// </summary>
		public System.UInt32? TotalURIsCached {
			get { return ManagementObject["TotalURIsCached"] as System.UInt32? ; }
			set { this.ManagementObject["TotalURIsCached"] = value; }
		}
		/// <summary>
		/// <para>Number of times a change number has triggered a URI cache flush.</para>
		/// </summary>
		public System.UInt32? URICacheFlushes {
			get { return ManagementObject["URICacheFlushes"] as System.UInt32? ; }
			set { this.ManagementObject["URICacheFlushes"] = value; }
		}
		/// <summary>
		/// <para>Number of URI information blocks currently cached.</para>
		/// </summary>
		public System.UInt32? URICacheHits {
			get { return ManagementObject["URICacheHits"] as System.UInt32? ; }
			set { this.ManagementObject["URICacheHits"] = value; }
		}
		/// <summary>
		/// <para>Rate of successful URI information requests found in the URI cache.</para>
		/// </summary>
		public System.UInt32? UriCacheHitsPersec {
			get { return ManagementObject["UriCacheHitsPersec"] as System.UInt32? ; }
			set { this.ManagementObject["UriCacheHitsPersec"] = value; }
		}
		/// <summary>
		/// <para>Number of failed URI information lookups.</para>
		/// </summary>
		public System.UInt32? URICacheMisses {
			get { return ManagementObject["URICacheMisses"] as System.UInt32? ; }
			set { this.ManagementObject["URICacheMisses"] = value; }
		}
		/// <summary>
		/// <para>Rate of failed URI information requests.</para>
		/// </summary>
		public System.UInt32? UriCacheMissesPersec {
			get { return ManagementObject["UriCacheMissesPersec"] as System.UInt32? ; }
			set { this.ManagementObject["UriCacheMissesPersec"] = value; }
		}
		/// <summary>
		/// <para>Number of WebSocket connections that are currently being processed.</para>
		/// </summary>
		public System.UInt32? WebSocketActiveRequests {
			get { return ManagementObject["WebSocketActiveRequests"] as System.UInt32? ; }
			set { this.ManagementObject["WebSocketActiveRequests"] = value; }
		}
		/// <summary>
		/// <para>The rate of WebSocket handshake requests that are received by the server.</para>
		/// </summary>
		public System.UInt32? WebSocketConnectionAttemptsPerSec {
			get { return ManagementObject["WebSocketConnectionAttemptsPerSec"] as System.UInt32? ; }
			set { this.ManagementObject["WebSocketConnectionAttemptsPerSec"] = value; }
		}
		/// <summary>
		/// <para>The rate of WebSocket connections that are accepted by the server.</para>
		/// </summary>
		public System.UInt32? WebSocketConnectionsAcceptedPerSec {
			get { return ManagementObject["WebSocketConnectionsAcceptedPerSec"] as System.UInt32? ; }
			set { this.ManagementObject["WebSocketConnectionsAcceptedPerSec"] = value; }
		}
		/// <summary>
		/// <para>The rate of WebSocket connections that are rejected by the server.</para>
		/// </summary>
		public System.UInt32? WebSocketConnectionsRejectedPerSec {
			get { return ManagementObject["WebSocketConnectionsRejectedPerSec"] as System.UInt32? ; }
			set { this.ManagementObject["WebSocketConnectionsRejectedPerSec"] = value; }
		}
		/// <summary>
		/// <para>
		/// Initializes a new instance of the <see cref="Win32_PerfFormattedData_W3SVCW3WPCounterProvider_W3SVCW3WP"/> class
		/// that is bound to an WMI object.
		/// </para>
		/// </summary>
		public Win32_PerfFormattedData_W3SVCW3WPCounterProvider_W3SVCW3WP(ManagementObject obj)
		{
		    ManagementObject = obj;
		}
		/// <summary>
		/// <para>Retrieves a collection of Win32_PerfFormattedData_W3SVCW3WPCounterProvider_W3SVCW3WP objects.</para>
		/// <para>In the filter string leave out the "where" keyword.</para>
		/// </summary>
		/// <param name="filter">A WMI Query Language (WQL) filter leaving out the "where" keyword.</param>
		/// <param name="computerName">Optionally specify the remote computer from where the data is retrieved.</param>
		/// <param name="connectTimeout">Timeout in seconds connecting through to the remote managed instance - default is 20 seconds.</param>
		/// <returns>A collection of Win32_PerfFormattedData_W3SVCW3WPCounterProvider_W3SVCW3WP objects.</returns>
		/// <remarks>Leave out the "where" keyword when specifying the filter, since this method takes care of that:</remarks>
		public static IList<Win32_PerfFormattedData_W3SVCW3WPCounterProvider_W3SVCW3WP> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
		    IList<Win32_PerfFormattedData_W3SVCW3WPCounterProvider_W3SVCW3WP> resultCollection = new List<Win32_PerfFormattedData_W3SVCW3WPCounterProvider_W3SVCW3WP>();

		    ManagementScope ms = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
		    ms.Connect();

		    string path = "select * from Win32_PerfFormattedData_W3SVCW3WPCounterProvider_W3SVCW3WP";

		    if(!string.IsNullOrEmpty(filter))
		    {
		        path += " where " + filter;
		    }

		    ObjectQuery query = new ObjectQuery(path);
		    using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(ms, query))
		    {
		        searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);

		        using (ManagementObjectCollection results = searcher.Get())
		        {
		            foreach(ManagementObject obj in results)
		            {
		                resultCollection.Add(new Win32_PerfFormattedData_W3SVCW3WPCounterProvider_W3SVCW3WP(obj));
		            }
		        }
		    }

		    return resultCollection;
		}
	}
}
