namespace MelvoTro.root.cimv2 {
	
	public class Win32_PerfRawData_ASPNET2050727_ASPNETAppsv2050727 {
		/// <summary>
		/// This instance of Win32_PerfRawData_ASPNET2050727_ASPNETAppsv2050727 can be accessed through the
		/// System.Management API.
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }
	
		/// <summary>Gets the cached value of the Anonymousrequests field.</summary>
		/// <value>
		/// System.UInt32
		/// Anonymousrequests is the number of anonymous requests.
		/// </value>
		public System.Nullable<uint> AnonymousRequests {
			get {
				return ManagementObject["AnonymousRequests"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["AnonymousRequests"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Anonymousrequestspersec field.</summary>
		/// <value>
		/// System.UInt32
		/// Anonymousrequestspersec is the number of anonymous requests per second.
		/// </value>
		public System.Nullable<uint> AnonymousRequestsPerSec {
			get {
				return ManagementObject["AnonymousRequestsPerSec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["AnonymousRequestsPerSec"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Applicationlifetimeevents field.</summary>
		/// <value>
		/// System.UInt32
		/// ApplicationLifetimeEvents is the number of application lifetime-related events that have occurred.
		/// </value>
		public System.Nullable<uint> ApplicationLifetimeEvents {
			get {
				return ManagementObject["ApplicationLifetimeEvents"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["ApplicationLifetimeEvents"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Applicationlifetimeeventspersec field.</summary>
		/// <value>
		/// System.UInt32
		/// ApplicationLifetimeEventsPerSec is the number of application lifetime-related events raised per second.
		/// </value>
		public System.Nullable<uint> ApplicationLifetimeEventsPerSec {
			get {
				return ManagementObject["ApplicationLifetimeEventsPerSec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["ApplicationLifetimeEventsPerSec"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Auditfailureeventsraised field.</summary>
		/// <value>
		/// System.UInt32
		/// AuditFailureEventsRaised is the number of audit failure events raised since the application started.
		/// </value>
		public System.Nullable<uint> AuditFailureEventsRaised {
			get {
				return ManagementObject["AuditFailureEventsRaised"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["AuditFailureEventsRaised"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Auditsuccesseventsraised field.</summary>
		/// <value>
		/// System.UInt32
		/// AuditSuccessEventsRaised is the number of audit success events raised since the application started.
		/// </value>
		public System.Nullable<uint> AuditSuccessEventsRaised {
			get {
				return ManagementObject["AuditSuccessEventsRaised"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["AuditSuccessEventsRaised"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Cacheapientries field.</summary>
		/// <value>
		/// System.UInt32
		/// CacheAPIEntries is the number of entries currently managed by the user cache.
		/// </value>
		public System.Nullable<uint> CacheAPIEntries {
			get {
				return ManagementObject["CacheAPIEntries"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["CacheAPIEntries"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Cacheapihitratio field.</summary>
		/// <value>
		/// System.UInt32
		/// CacheAPIHitRatio is the ratio of hits to requests, since the application started.
		/// </value>
		public System.Nullable<uint> CacheAPIHitRatio {
			get {
				return ManagementObject["CacheAPIHitRatio"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["CacheAPIHitRatio"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Cacheapihitratio Base field.</summary>
		/// <value>
		/// System.UInt32
		/// CacheAPIHitRatio_Base is the total number of requests to the user cache, used in calculating the ratio.
		/// </value>
		public System.Nullable<uint> CacheAPIHitRatio_Base {
			get {
				return ManagementObject["CacheAPIHitRatio_Base"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["CacheAPIHitRatio_Base"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Cacheapihits field.</summary>
		/// <value>
		/// System.UInt32
		/// CacheAPIHits is the number of cache hits.
		/// </value>
		public System.Nullable<uint> CacheAPIHits {
			get {
				return ManagementObject["CacheAPIHits"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["CacheAPIHits"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Cacheapimisses field.</summary>
		/// <value>
		/// System.UInt32
		/// CacheAPIMisses is the number of cache misses.
		/// </value>
		public System.Nullable<uint> CacheAPIMisses {
			get {
				return ManagementObject["CacheAPIMisses"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["CacheAPIMisses"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Cacheapitrims field.</summary>
		/// <value>
		/// System.UInt32
		/// CacheAPITrims is the number of entries removed to free memory for new entries.
		/// </value>
		public System.Nullable<uint> CacheAPITrims {
			get {
				return ManagementObject["CacheAPITrims"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["CacheAPITrims"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Cacheapiturnoverrate field.</summary>
		/// <value>
		/// System.UInt32
		/// CacheAPITurnoverRate is the rate at which entries are added to or removed from the user cache.
		/// </value>
		public System.Nullable<uint> CacheAPITurnoverRate {
			get {
				return ManagementObject["CacheAPITurnoverRate"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["CacheAPITurnoverRate"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Cachepercentmachinememorylimitused field.</summary>
		/// <value>
		/// System.UInt32
		/// CachePercentMachineMemoryLimitUsed is the ratio of memory used by the ASP.NET Output Cache to the total memory available to the system.
		/// </value>
		public System.Nullable<uint> CachePercentMachineMemoryLimitUsed {
			get {
				return ManagementObject["CachePercentMachineMemoryLimitUsed"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["CachePercentMachineMemoryLimitUsed"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Cachepercentmachinememorylimitused Base field.</summary>
		/// <value>
		/// System.UInt32
		/// CachePercentMachineMemoryLimitUsed_Base is the total available memory to the system.
		/// </value>
		public System.Nullable<uint> CachePercentMachineMemoryLimitUsed_Base {
			get {
				return ManagementObject["CachePercentMachineMemoryLimitUsed_Base"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["CachePercentMachineMemoryLimitUsed_Base"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Cachepercentprocessmemorylimitused field.</summary>
		/// <value>
		/// System.UInt32
		/// CachePercentProcessMemoryLimitUsed is the physical memory percentage used by the ASP.NET Output Cache.
		/// </value>
		public System.Nullable<uint> CachePercentProcessMemoryLimitUsed {
			get {
				return ManagementObject["CachePercentProcessMemoryLimitUsed"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["CachePercentProcessMemoryLimitUsed"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Cachepercentprocessmemorylimitused Base field.</summary>
		/// <value>
		/// System.UInt32
		/// CachePercentProcessMemoryLimitUsed_Base is the maximum amount of physical memory available to the ASP.NET Output Cache.
		/// </value>
		public System.Nullable<uint> CachePercentProcessMemoryLimitUsed_Base {
			get {
				return ManagementObject["CachePercentProcessMemoryLimitUsed_Base"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["CachePercentProcessMemoryLimitUsed_Base"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Cachetotalentries field.</summary>
		/// <value>
		/// System.UInt32
		/// CacheTotalEntries is the number of entries in both the internal and user caches.
		/// </value>
		public System.Nullable<uint> CacheTotalEntries {
			get {
				return ManagementObject["CacheTotalEntries"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["CacheTotalEntries"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Cachetotalhitratio field.</summary>
		/// <value>
		/// System.UInt32
		/// CacheTotalHitRatio is the hit ratio of both the internal and user caches.
		/// </value>
		public System.Nullable<uint> CacheTotalHitRatio {
			get {
				return ManagementObject["CacheTotalHitRatio"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["CacheTotalHitRatio"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Cachetotalhitratio Base field.</summary>
		/// <value>
		/// System.UInt32
		/// CacheTotalHitRatio_Base is the total number of requests, used for calculating the hit ratio of the combined caches.
		/// </value>
		public System.Nullable<uint> CacheTotalHitRatio_Base {
			get {
				return ManagementObject["CacheTotalHitRatio_Base"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["CacheTotalHitRatio_Base"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Cachetotalhits field.</summary>
		/// <value>
		/// System.UInt32
		/// CacheTotalHits is the number of cache hits on either the internal or user cache.
		/// </value>
		public System.Nullable<uint> CacheTotalHits {
			get {
				return ManagementObject["CacheTotalHits"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["CacheTotalHits"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Cachetotalmisses field.</summary>
		/// <value>
		/// System.UInt32
		/// CacheTotalMisses is the number of cache misses on both the internal and user cache.
		/// </value>
		public System.Nullable<uint> CacheTotalMisses {
			get {
				return ManagementObject["CacheTotalMisses"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["CacheTotalMisses"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Cachetotaltrims field.</summary>
		/// <value>
		/// System.UInt32
		/// CacheTotalTrims is the number of entries removed from both the internal and user caches to free memory for new entries.
		/// </value>
		public System.Nullable<uint> CacheTotalTrims {
			get {
				return ManagementObject["CacheTotalTrims"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["CacheTotalTrims"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Cachetotalturnoverrate field.</summary>
		/// <value>
		/// System.UInt32
		/// CacheTotalTurnoverRate is the rate at which entries are inserted into or removed from the cache, since the application started.
		/// </value>
		public System.Nullable<uint> CacheTotalTurnoverRate {
			get {
				return ManagementObject["CacheTotalTurnoverRate"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["CacheTotalTurnoverRate"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Caption field.</summary>
		/// <value>
		/// System.String
		/// Short description or caption for the object.
		/// </value>
		public string Caption {
			get {
				return ManagementObject["Caption"] as string;
			}
			set {
				ManagementObject["Caption"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Compilationstotal field.</summary>
		/// <value>
		/// System.UInt32
		/// CompilationsTotal is the total number of application and page compiles since the application started.
		/// </value>
		public System.Nullable<uint> CompilationsTotal {
			get {
				return ManagementObject["CompilationsTotal"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["CompilationsTotal"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Debuggingrequests field.</summary>
		/// <value>
		/// System.UInt32
		/// DebuggingRequests is the number of debugging requests handled since the application was started.
		/// </value>
		public System.Nullable<uint> DebuggingRequests {
			get {
				return ManagementObject["DebuggingRequests"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["DebuggingRequests"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Description field.</summary>
		/// <value>
		/// System.String
		/// Detailed description of the performance counter, explaining what it measures.
		/// </value>
		public string Description {
			get {
				return ManagementObject["Description"] as string;
			}
			set {
				ManagementObject["Description"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Errorseventsraised field.</summary>
		/// <value>
		/// System.UInt32
		/// ErrorsEventsRaised is the number of error events raised.
		/// </value>
		public System.Nullable<uint> ErrorEventsRaised {
			get {
				return ManagementObject["ErrorEventsRaised"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["ErrorEventsRaised"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Errorseventsraisedpersec field.</summary>
		/// <value>
		/// System.UInt32
		/// ErrorEventsRaisedPerSec is the number of error events raised per second.
		/// </value>
		public System.Nullable<uint> ErrorEventsRaisedPerSec {
			get {
				return ManagementObject["ErrorEventsRaisedPerSec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["ErrorEventsRaisedPerSec"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Errorsduringcompilation field.</summary>
		/// <value>
		/// System.UInt32
		/// ErrorsDuringCompilation is the number of errors that have occurred during compilation.
		/// </value>
		public System.Nullable<uint> ErrorsDuringCompilation {
			get {
				return ManagementObject["ErrorsDuringCompilation"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["ErrorsDuringCompilation"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Errorsduringexecution field.</summary>
		/// <value>
		/// System.UInt32
		/// ErrorsDuringExecution is the number of errors that have occurred during request execution.
		/// </value>
		public System.Nullable<uint> ErrorsDuringExecution {
			get {
				return ManagementObject["ErrorsDuringExecution"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["ErrorsDuringExecution"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Errorsduringpreprocessing field.</summary>
		/// <value>
		/// System.UInt32
		/// ErrorsDuringPreprocessing is the number of errors that have occurred during the HTTP request preparation.
		/// </value>
		public System.Nullable<uint> ErrorsDuringPreprocessing {
			get {
				return ManagementObject["ErrorsDuringPreprocessing"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["ErrorsDuringPreprocessing"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Errorstotal field.</summary>
		/// <value>
		/// System.UInt32
		/// ErrorsTotal is the total number of errors that have occurred during compilation, preprocessing, and execution.
		/// </value>
		public System.Nullable<uint> ErrorsTotal {
			get {
				return ManagementObject["ErrorsTotal"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["ErrorsTotal"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Errorstotalpersec field.</summary>
		/// <value>
		/// System.UInt32
		/// ErrorsTotalPerSec is the number of errors that have occurred during compilation, preprocessing, and execution per second.
		/// </value>
		public System.Nullable<uint> ErrorsTotalPerSec {
			get {
				return ManagementObject["ErrorsTotalPerSec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["ErrorsTotalPerSec"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Errorsunhandledduringexecution field.</summary>
		/// <value>
		/// System.UInt32
		/// ErrorsUnhandledDuringExecution is the number of errors that have occurred during request execution and were not handled by user code.
		/// </value>
		public System.Nullable<uint> ErrorsUnhandledDuringExecution {
			get {
				return ManagementObject["ErrorsUnhandledDuringExecution"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["ErrorsUnhandledDuringExecution"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Errorsunhandledduringexecutionpersec field.</summary>
		/// <value>
		/// System.UInt32
		/// ErrorsUnhandledDuringExecutionPerSec is the number of unhandled run-time errors per second. Unhandled errors trigger Application_Error events, which are sent through the HTTP pipeline.
		/// </value>
		public System.Nullable<uint> ErrorsUnhandledDuringExecutionPerSec {
			get {
				return ManagementObject["ErrorsUnhandledDuringExecutionPerSec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["ErrorsUnhandledDuringExecutionPerSec"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Eventsraised field.</summary>
		/// <value>
		/// System.UInt32
		/// EventsRaised is the total number of events raised.
		/// </value>
		public System.Nullable<uint> EventsRaised {
			get {
				return ManagementObject["EventsRaised"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["EventsRaised"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Eventsraisedpersec field.</summary>
		/// <value>
		/// System.UInt32
		/// EventsRaisedPerSec is the number of events raised per second.
		/// </value>
		public System.Nullable<uint> EventsRaisedPerSec {
			get {
				return ManagementObject["EventsRaisedPerSec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["EventsRaisedPerSec"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Formsauthenticationfailure field.</summary>
		/// <value>
		/// System.UInt32
		/// FormsAuthenticationFailure is the number of authentication failures that have occurred since the application started.
		/// </value>
		public System.Nullable<uint> FormsAuthenticationFailure {
			get {
				return ManagementObject["FormsAuthenticationFailure"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["FormsAuthenticationFailure"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Formsauthenticationsuccess field.</summary>
		/// <value>
		/// System.UInt32
		/// FormsAuthenticationSuccess is the number of authentication successes that have occurred since the application started.
		/// </value>
		public System.Nullable<uint> FormsAuthenticationSuccess {
			get {
				return ManagementObject["FormsAuthenticationSuccess"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["FormsAuthenticationSuccess"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Frequency_Object field.</summary>
		/// <value>
		/// System.UInt64
		/// The frequency of the object timer, in counts per second. This counter is collected.
		/// </value>
		public System.Nullable<ulong> Frequency_Object {
			get {
				return ManagementObject["Frequency_Object"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["Frequency_Object"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Frequency_PerfTime field.</summary>
		/// <value>
		/// System.UInt64
		/// The frequency of the performance timer in counts per second. If the counter type does not use a timer, this property is set to NULL. For counter types that require a timer to calculate the display value, this value is a constant (such as 60), because the raw data is always returned in counts per second.
		/// </value>
		public System.Nullable<ulong> Frequency_PerfTime {
			get {
				return ManagementObject["Frequency_PerfTime"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["Frequency_PerfTime"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Frequency_Sys100NS field.</summary>
		/// <value>
		/// System.UInt64
		/// The frequency of the system timer, which is 100 nanoseconds, in counts per second. This frequency is a constant value. This counter is collected.
		/// </value>
		public System.Nullable<ulong> Frequency_Sys100NS {
			get {
				return ManagementObject["Frequency_Sys100NS"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["Frequency_Sys100NS"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Infrastructureerrorseventsraised field.</summary>
		/// <value>
		/// System.UInt32
		/// InfrastructureErrorEventsRaised is the number of infrastructure error events raised.
		/// </value>
		public System.Nullable<uint> InfrastructureErrorEventsRaised {
			get {
				return ManagementObject["InfrastructureErrorEventsRaised"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["InfrastructureErrorEventsRaised"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Infrastructureerrorseventsraisedpersec field.</summary>
		/// <value>
		/// System.UInt32
		/// InfrastructureErrorEventsRaisedPerSec is the number of infrastructure error events raised per second.
		/// </value>
		public System.Nullable<uint> InfrastructureErrorEventsRaisedPerSec {
			get {
				return ManagementObject["InfrastructureErrorEventsRaisedPerSec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["InfrastructureErrorEventsRaisedPerSec"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Membershipauthenticationfailure field.</summary>
		/// <value>
		/// System.UInt32
		/// MembershipAuthenticationFailure is the number of authentication failures that have occurred since the application started.
		/// </value>
		public System.Nullable<uint> MembershipAuthenticationFailure {
			get {
				return ManagementObject["MembershipAuthenticationFailure"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["MembershipAuthenticationFailure"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Membershipauthenticationsuccess field.</summary>
		/// <value>
		/// System.UInt32
		/// MembershipAuthenticationSuccess is the number of authentication successes that have occurred since the application started.
		/// </value>
		public System.Nullable<uint> MembershipAuthenticationSuccess {
			get {
				return ManagementObject["MembershipAuthenticationSuccess"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["MembershipAuthenticationSuccess"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Name field.</summary>
		/// <value>
		/// System.String
		/// Primary identifier of the object, typically assigned by the provider.
		/// </value>
		public string Name {
			get {
				return ManagementObject["Name"] as string;
			}
			set {
				ManagementObject["Name"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Outputcacheentries field.</summary>
		/// <value>
		/// System.UInt32
		/// OutputCacheEntries is the output cache entries.
		/// </value>
		public System.Nullable<uint> OutputCacheEntries {
			get {
				return ManagementObject["OutputCacheEntries"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["OutputCacheEntries"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Outputcachehitratio field.</summary>
		/// <value>
		/// System.UInt32
		/// OutputCacheHitRatio is the ratio of hits to requests.
		/// </value>
		public System.Nullable<uint> OutputCacheHitRatio {
			get {
				return ManagementObject["OutputCacheHitRatio"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["OutputCacheHitRatio"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Outputcachehitratio Base field.</summary>
		/// <value>
		/// System.UInt32
		/// OutputCacheHitRatio_Base is the total number of requests to the ASP.NET Output Cache.
		/// </value>
		public System.Nullable<uint> OutputCacheHitRatio_Base {
			get {
				return ManagementObject["OutputCacheHitRatio_Base"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["OutputCacheHitRatio_Base"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Outputcachehits field.</summary>
		/// <value>
		/// System.UInt32
		/// OutputCacheHits is the output cache hits.
		/// </value>
		public System.Nullable<uint> OutputCacheHits {
			get {
				return ManagementObject["OutputCacheHits"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["OutputCacheHits"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Outputcachemisses field.</summary>
		/// <value>
		/// System.UInt32
		/// OutputCacheMisses is the output cache misses.
		/// </value>
		public System.Nullable<uint> OutputCacheMisses {
			get {
				return ManagementObject["OutputCacheMisses"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["OutputCacheMisses"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Outputcachetrims field.</summary>
		/// <value>
		/// System.UInt32
		/// OutputCachTrims is the output cache trims.
		/// </value>
		public System.Nullable<uint> OutputCacheTrims {
			get {
				return ManagementObject["OutputCacheTrims"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["OutputCacheTrims"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Outputcacheturnoverrate field.</summary>
		/// <value>
		/// System.UInt32
		/// OutputCacheTurnoverRate is output cache turnover rate.
		/// </value>
		public System.Nullable<uint> OutputCacheTurnoverRate {
			get {
				return ManagementObject["OutputCacheTurnoverRate"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["OutputCacheTurnoverRate"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Pipelineinstancecount field.</summary>
		/// <value>
		/// System.UInt32
		/// PipelinInstanceCount is the number of pipeline (thread) instances in the application.
		/// </value>
		public System.Nullable<uint> PipelineInstanceCount {
			get {
				return ManagementObject["PipelineInstanceCount"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["PipelineInstanceCount"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Requestbytesintotal field.</summary>
		/// <value>
		/// System.UInt32
		/// RequestBytesInTotal is the number of bytes that have been received as part of the requests.
		/// </value>
		public System.Nullable<uint> RequestBytesInTotal {
			get {
				return ManagementObject["RequestBytesInTotal"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["RequestBytesInTotal"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Requestbytesouttotal field.</summary>
		/// <value>
		/// System.UInt32
		/// RequestBytesOutTotal is the number of all bytes that have been sent to the client from this application.
		/// </value>
		public System.Nullable<uint> RequestBytesOutTotal {
			get {
				return ManagementObject["RequestBytesOutTotal"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["RequestBytesOutTotal"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Requesterrorseventsraised field.</summary>
		/// <value>
		/// System.UInt32
		/// RequestErrorEventsRaised is the number of request error events raised.
		/// </value>
		public System.Nullable<uint> RequestErrorEventsRaised {
			get {
				return ManagementObject["RequestErrorEventsRaised"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["RequestErrorEventsRaised"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Requesterrorseventsraisedpersec field.</summary>
		/// <value>
		/// System.UInt32
		/// RequestErrorEventsRaisedPerSec is the number of request error events raised per second.
		/// </value>
		public System.Nullable<uint> RequestErrorEventsRaisedPerSec {
			get {
				return ManagementObject["RequestErrorEventsRaisedPerSec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["RequestErrorEventsRaisedPerSec"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Requestseventsraised field.</summary>
		/// <value>
		/// System.UInt32
		/// RequestEventsRaised is the number of request-related events raised.
		/// </value>
		public System.Nullable<uint> RequestEventsRaised {
			get {
				return ManagementObject["RequestEventsRaised"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["RequestEventsRaised"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Requestseventsraisedpersec field.</summary>
		/// <value>
		/// System.UInt32
		/// RequestEventsRaisedPerSec is the number of request-related events raised per second.
		/// </value>
		public System.Nullable<uint> RequestEventsRaisedPerSec {
			get {
				return ManagementObject["RequestEventsRaisedPerSec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["RequestEventsRaisedPerSec"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Requestexecutiontime field.</summary>
		/// <value>
		/// System.UInt32
		/// RequestExecutionTime is the number of milliseconds it took to execute the most recent request.
		/// </value>
		public System.Nullable<uint> RequestExecutionTime {
			get {
				return ManagementObject["RequestExecutionTime"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["RequestExecutionTime"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Requestsdisconnected field.</summary>
		/// <value>
		/// System.UInt32
		/// RequestsDisconnected is the number of requests disconnected.
		/// </value>
		public System.Nullable<uint> RequestsDisconnected {
			get {
				return ManagementObject["RequestsDisconnected"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["RequestsDisconnected"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Requestsexecuting field.</summary>
		/// <value>
		/// System.UInt32
		/// RequestsExecuting is the number of HTTP requests that are currently executing.
		/// </value>
		public System.Nullable<uint> RequestsExecuting {
			get {
				return ManagementObject["RequestsExecuting"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["RequestsExecuting"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Requestsfailed field.</summary>
		/// <value>
		/// System.UInt32
		/// RequestsFailed is the number of requests that failed due to errors generated during execution.
		/// </value>
		public System.Nullable<uint> RequestsFailed {
			get {
				return ManagementObject["RequestsFailed"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["RequestsFailed"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Requestsinapplicationqueue field.</summary>
		/// <value>
		/// System.UInt32
		/// RequestsInApplicationQueue is the number of requests currently in the application request queue.
		/// </value>
		public System.Nullable<uint> RequestsInApplicationQueue {
			get {
				return ManagementObject["RequestsInApplicationQueue"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["RequestsInApplicationQueue"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Requestsnotauthorized field.</summary>
		/// <value>
		/// System.UInt32
		/// RequestsNotAuthorized is the number of requests failed due to unauthorized access since the application started.
		/// </value>
		public System.Nullable<uint> RequestsNotAuthorized {
			get {
				return ManagementObject["RequestsNotAuthorized"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["RequestsNotAuthorized"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Requestsnotfound field.</summary>
		/// <value>
		/// System.UInt32
		/// RequestsNotFound is the number of requests for resources that were not found.
		/// </value>
		public System.Nullable<uint> RequestsNotFound {
			get {
				return ManagementObject["RequestsNotFound"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["RequestsNotFound"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Requestspersec field.</summary>
		/// <value>
		/// System.UInt32
		/// RequestsPerSec is the number of requests executed per second.
		/// </value>
		public System.Nullable<uint> RequestsPerSec {
			get {
				return ManagementObject["RequestsPerSec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["RequestsPerSec"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Requestsrejected field.</summary>
		/// <value>
		/// System.UInt32
		/// RequestsRejected is the number of requests rejected because the request queue was full.
		/// </value>
		public System.Nullable<uint> RequestsRejected {
			get {
				return ManagementObject["RequestsRejected"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["RequestsRejected"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Requestssucceeded field.</summary>
		/// <value>
		/// System.UInt32
		/// RequestsSucceeded is the number of requests that executed successfully.
		/// </value>
		public System.Nullable<uint> RequestsSucceeded {
			get {
				return ManagementObject["RequestsSucceeded"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["RequestsSucceeded"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Requeststimedout field.</summary>
		/// <value>
		/// System.UInt32
		/// RequestsTimedOut is the number of requests that timed out.
		/// </value>
		public System.Nullable<uint> RequestsTimedOut {
			get {
				return ManagementObject["RequestsTimedOut"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["RequestsTimedOut"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Requeststotal field.</summary>
		/// <value>
		/// System.UInt32
		/// RequestsTotal is the total number of requests since the application started.
		/// </value>
		public System.Nullable<uint> RequestsTotal {
			get {
				return ManagementObject["RequestsTotal"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["RequestsTotal"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Requestwaittime field.</summary>
		/// <value>
		/// System.UInt32
		/// RequestWaitTime is the number of milliseconds the most recent request was waiting in the queue.
		/// </value>
		public System.Nullable<uint> RequestWaitTime {
			get {
				return ManagementObject["RequestWaitTime"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["RequestWaitTime"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Sessionsabandoned field.</summary>
		/// <value>
		/// System.UInt32
		/// SessionsAbandoned is the number of sessions that have been explicitly abandoned since the application started.
		/// </value>
		public System.Nullable<uint> SessionsAbandoned {
			get {
				return ManagementObject["SessionsAbandoned"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["SessionsAbandoned"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Sessionsactive field.</summary>
		/// <value>
		/// System.UInt32
		/// SessionsActive is the number of sessions that are currently active.
		/// </value>
		public System.Nullable<uint> SessionsActive {
			get {
				return ManagementObject["SessionsActive"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["SessionsActive"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Sessionsqlservertotal field.</summary>
		/// <value>
		/// System.UInt32
		/// SessionSQLServerconnectionstotal is the number of SQL Server connections currently servicing requests for SQL Server session state.
		/// </value>
		public System.Nullable<uint> SessionSQLServerconnectionstotal {
			get {
				return ManagementObject["SessionSQLServerconnectionstotal"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["SessionSQLServerconnectionstotal"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Sessionstateservertotal field.</summary>
		/// <value>
		/// System.UInt32
		/// SessionStateServerconnectionstotal is the number of instances of the state session server that are currently servicing requests.
		/// </value>
		public System.Nullable<uint> SessionStateServerconnectionstotal {
			get {
				return ManagementObject["SessionStateServerconnectionstotal"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["SessionStateServerconnectionstotal"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Sessionstimedout field.</summary>
		/// <value>
		/// System.UInt32
		/// SessionsTimedOut is the number of sessions currently alive, but unused.
		/// </value>
		public System.Nullable<uint> SessionsTimedOut {
			get {
				return ManagementObject["SessionsTimedOut"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["SessionsTimedOut"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Sessionstotal field.</summary>
		/// <value>
		/// System.UInt32
		/// SessionsTotal is the total number of unexpired sessions.
		/// </value>
		public System.Nullable<uint> SessionsTotal {
			get {
				return ManagementObject["SessionsTotal"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["SessionsTotal"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Timestamp_Object field.</summary>
		/// <value>
		/// System.UInt64
		/// The current clock value of the object, in counts per second. This counter is collected.
		/// </value>
		public System.Nullable<ulong> Timestamp_Object {
			get {
				return ManagementObject["Timestamp_Object"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["Timestamp_Object"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Timestamp_PerfTime field.</summary>
		/// <value>
		/// System.UInt64
		/// The current clock value of the object, in counts per second. If the counter type does not need a timestamp, this property is set to NULL.
		/// </value>
		public System.Nullable<ulong> Timestamp_PerfTime {
			get {
				return ManagementObject["Timestamp_PerfTime"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["Timestamp_PerfTime"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Timestamp_Sys100NS field.</summary>
		/// <value>
		/// System.UInt64
		/// The current clock value of the device containing the counter, in 100 nanosecond units. This counter is collected.
		/// </value>
		public System.Nullable<ulong> Timestamp_Sys100NS {
			get {
				return ManagementObject["Timestamp_Sys100NS"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["Timestamp_Sys100NS"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Transactionsaborted field.</summary>
		/// <value>
		/// System.UInt32
		/// TransactionsAborted is the number of transactions that have been aborted.
		/// </value>
		public System.Nullable<uint> TransactionsAborted {
			get {
				return ManagementObject["TransactionsAborted"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["TransactionsAborted"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Transactionscommitted field.</summary>
		/// <value>
		/// System.UInt32
		/// TransactionsCommitted is the number of transactions that have been committed.
		/// </value>
		public System.Nullable<uint> TransactionsCommitted {
			get {
				return ManagementObject["TransactionsCommitted"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["TransactionsCommitted"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Transactionspending field.</summary>
		/// <value>
		/// System.UInt32
		/// TransactionsPending is the number of transactions in the application that are currently running.
		/// </value>
		public System.Nullable<uint> TransactionsPending {
			get {
				return ManagementObject["TransactionsPending"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["TransactionsPending"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Transactionspersec field.</summary>
		/// <value>
		/// System.UInt32
		/// TransactionsPerSec is the number of transactions started per second.
		/// </value>
		public System.Nullable<uint> TransactionsPerSec {
			get {
				return ManagementObject["TransactionsPerSec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["TransactionsPerSec"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Transactionstotal field.</summary>
		/// <value>
		/// System.UInt32
		/// TransactionsTotal is the total number of transactions that have been started.
		/// </value>
		public System.Nullable<uint> TransactionsTotal {
			get {
				return ManagementObject["TransactionsTotal"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["TransactionsTotal"] = value;
			}
		}
	
		/// <summary>Gets the cached value of the Viewstatemacvalidationfailure field.</summary>
		/// <value>
		/// System.UInt32
		/// ViewstateMACValidationFailure is the number of view state message authentication code (MAC) validation failures.
		/// </value>
		public System.Nullable<uint> ViewstateMACValidationFailure {
			get {
				return ManagementObject["ViewstateMACValidationFailure"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["ViewstateMACValidationFailure"] = value;
			}
		}
	
		/// <summary>Initializes a new instance of the Win32_PerfRawData_ASPNET2050727_ASPNETAppsv2050727 class.</summary>
		/// <param name="obj">System.Management.ManagementObject input of the managementObject to construct the instance from.</param>
		public Win32_PerfRawData_ASPNET2050727_ASPNETAppsv2050727(System.Management.ManagementObject obj) {
			ManagementObject = obj;
		}
	
		/// <summary>Gets an IList of Win32_PerfRawData_ASPNET2050727_ASPNETAppsv2050727 instances on the computer.</summary>
		/// <param name="computerName">String input of the name of the computer to get the managementObjects from. Defaults to local ('.').</param>
		/// <param name="filter">String optional input of the filter to filter the instances returned by. Defaults to empty string.</param>
		/// <param name="connectTimeout">Int32 optional input of the minutes to wait for the query to return results. Defaults to 20 minutes.</param>
		/// <returns>IList of Win32_PerfRawData_ASPNET2050727_ASPNETAppsv2050727 instances on the computer.</returns>
		public static System.Collections.Generic.IList<Win32_PerfRawData_ASPNET2050727_ASPNETAppsv2050727> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var results = new System.Collections.Generic.List<Win32_PerfRawData_ASPNET2050727_ASPNETAppsv2050727>();
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			string selectQuery = "select * from Win32_PerfRawData_ASPNET2050727_ASPNETAppsv2050727";
			if(!string.IsNullOrEmpty(filter)) {
				selectQuery = selectQuery + " where " + filter;
			}
			var query = new System.Management.ObjectQuery(selectQuery);
			using(var searcher = new System.Management.ManagementObjectSearcher(scope, query)) {
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using(var collection = searcher.Get()) {
					foreach(System.Management.ManagementObject obj in collection) {
						results.Add(new Win32_PerfRawData_ASPNET2050727_ASPNETAppsv2050727(obj));
					}
				}
			}
			return results;
		}

	}
}
