/*
 * Wraps one WMI performance-data instance in typed properties and provides a static query that
 * returns every matching instance as a list of wrappers. GetInstances connects to the root\cimv2
 * namespace on the named machine, runs a WQL select over the class whose name matches this wrapper
 * type, and passes each returned ManagementObject through the constructor. Every property then
 * reads or writes one named entry of that held ManagementObject, which is the only state they
 * share. The wrapper caches nothing itself. Reads use an as-cast to a nullable type, so a null
 * value, or one boxed as another type, comes back as null instead of throwing.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    using System.ComponentModel;
    
    /// <summary>
    /// Holds no state except the ManagementObject property. Two wrappers built over the same
    /// ManagementObject therefore see each other's property writes at once.
    /// </summary>
    public class Win32_PerfFormattedData_ASPNET2050727_ASPNETAppsv2050727
    {
        /// <summary>
        /// Must be set, by the constructor or directly, before any other property is touched. Every
        /// accessor indexes it without a null check, so a null here makes each getter and setter
        /// throw NullReferenceException. Assigning a different object retargets all properties at
        /// once.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Pattern repeated by every uint? property below: the getter indexes the held instance by
        /// a literal property name, then as-casts. For example, a boxed uint 7 reads back as 7,
        /// while a null value, or a value boxed as ulong or int, reads back as null. A name the
        /// instance does not have makes the indexer throw rather than yield null.
        /// </summary>
        public uint? AnonymousRequests 
        { 
            get
            {
               return ManagementObject["AnonymousRequests"] as uint?; 
            }
            // Changes only the in-memory property value of the held ManagementObject. Nothing in
            // this class calls Put, so the change is not sent to WMI from here. Assigning null
            // stores a null value, which the getter then returns as null.
            set { ManagementObject["AnonymousRequests"] = value; } 
        }
        
        /// <summary>
        /// Read directly, like the total above. The wrapper does no division over time and no
        /// sampling, so the number is whatever the held instance already carries.
        /// </summary>
        public uint? AnonymousRequestsPerSec 
        { 
            get
            {
               return ManagementObject["AnonymousRequestsPerSec"] as uint?; 
            }
            set { ManagementObject["AnonymousRequestsPerSec"] = value; } 
        }
        
        public uint? ApplicationLifetimeEvents 
        { 
            get
            {
               return ManagementObject["ApplicationLifetimeEvents"] as uint?; 
            }
            set { ManagementObject["ApplicationLifetimeEvents"] = value; } 
        }
        
        public uint? ApplicationLifetimeEventsPerSec 
        { 
            get
            {
               return ManagementObject["ApplicationLifetimeEventsPerSec"] as uint?; 
            }
            set { ManagementObject["ApplicationLifetimeEventsPerSec"] = value; } 
        }
        
        public uint? AuditFailureEventsRaised 
        { 
            get
            {
               return ManagementObject["AuditFailureEventsRaised"] as uint?; 
            }
            set { ManagementObject["AuditFailureEventsRaised"] = value; } 
        }
        
        public uint? AuditSuccessEventsRaised 
        { 
            get
            {
               return ManagementObject["AuditSuccessEventsRaised"] as uint?; 
            }
            set { ManagementObject["AuditSuccessEventsRaised"] = value; } 
        }
        
        public uint? CacheAPIEntries 
        { 
            get
            {
               return ManagementObject["CacheAPIEntries"] as uint?; 
            }
            set { ManagementObject["CacheAPIEntries"] = value; } 
        }
        
        /// <summary>
        /// Taken as stored. The class never computes it from CacheAPIHits and CacheAPIMisses, and
        /// the value stays a whole uint, so no fractional part can appear.
        /// </summary>
        public uint? CacheAPIHitRatio 
        { 
            get
            {
               return ManagementObject["CacheAPIHitRatio"] as uint?; 
            }
            set { ManagementObject["CacheAPIHitRatio"] = value; } 
        }
        
        public uint? CacheAPIHits 
        { 
            get
            {
               return ManagementObject["CacheAPIHits"] as uint?; 
            }
            set { ManagementObject["CacheAPIHits"] = value; } 
        }
        
        public uint? CacheAPIMisses 
        { 
            get
            {
               return ManagementObject["CacheAPIMisses"] as uint?; 
            }
            set { ManagementObject["CacheAPIMisses"] = value; } 
        }
        
        public uint? CacheAPITrims 
        { 
            get
            {
               return ManagementObject["CacheAPITrims"] as uint?; 
            }
            set { ManagementObject["CacheAPITrims"] = value; } 
        }
        
        public uint? CacheAPITurnoverRate 
        { 
            get
            {
               return ManagementObject["CacheAPITurnoverRate"] as uint?; 
            }
            set { ManagementObject["CacheAPITurnoverRate"] = value; } 
        }
        
        /// <summary>
        /// Held as a whole uint. No scaling to a fraction happens here, and the wrapper enforces no
        /// upper bound on the value.
        /// </summary>
        public uint? CachePercentMachineMemoryLimitUsed 
        { 
            get
            {
               return ManagementObject["CachePercentMachineMemoryLimitUsed"] as uint?; 
            }
            set { ManagementObject["CachePercentMachineMemoryLimitUsed"] = value; } 
        }
        
        public uint? CachePercentProcessMemoryLimitUsed 
        { 
            get
            {
               return ManagementObject["CachePercentProcessMemoryLimitUsed"] as uint?; 
            }
            set { ManagementObject["CachePercentProcessMemoryLimitUsed"] = value; } 
        }
        
        public uint? CacheTotalEntries 
        { 
            get
            {
               return ManagementObject["CacheTotalEntries"] as uint?; 
            }
            set { ManagementObject["CacheTotalEntries"] = value; } 
        }
        
        public uint? CacheTotalHitRatio 
        { 
            get
            {
               return ManagementObject["CacheTotalHitRatio"] as uint?; 
            }
            set { ManagementObject["CacheTotalHitRatio"] = value; } 
        }
        
        public uint? CacheTotalHits 
        { 
            get
            {
               return ManagementObject["CacheTotalHits"] as uint?; 
            }
            set { ManagementObject["CacheTotalHits"] = value; } 
        }
        
        public uint? CacheTotalMisses 
        { 
            get
            {
               return ManagementObject["CacheTotalMisses"] as uint?; 
            }
            set { ManagementObject["CacheTotalMisses"] = value; } 
        }
        
        public uint? CacheTotalTrims 
        { 
            get
            {
               return ManagementObject["CacheTotalTrims"] as uint?; 
            }
            set { ManagementObject["CacheTotalTrims"] = value; } 
        }
        
        public uint? CacheTotalTurnoverRate 
        { 
            get
            {
               return ManagementObject["CacheTotalTurnoverRate"] as uint?; 
            }
            set { ManagementObject["CacheTotalTurnoverRate"] = value; } 
        }
        
        /// <summary>
        /// String properties follow the same pattern with an as string cast. A non-string value
        /// reads as null, and an empty string passes through unchanged.
        /// </summary>
        public string Caption 
        { 
            get
            {
               return ManagementObject["Caption"] as string; 
            }
            set { ManagementObject["Caption"] = value; } 
        }
        
        public uint? CompilationsTotal 
        { 
            get
            {
               return ManagementObject["CompilationsTotal"] as uint?; 
            }
            set { ManagementObject["CompilationsTotal"] = value; } 
        }
        
        public uint? DebuggingRequests 
        { 
            get
            {
               return ManagementObject["DebuggingRequests"] as uint?; 
            }
            set { ManagementObject["DebuggingRequests"] = value; } 
        }
        
        public string Description 
        { 
            get
            {
               return ManagementObject["Description"] as string; 
            }
            set { ManagementObject["Description"] = value; } 
        }
        
        public uint? ErrorEventsRaised 
        { 
            get
            {
               return ManagementObject["ErrorEventsRaised"] as uint?; 
            }
            set { ManagementObject["ErrorEventsRaised"] = value; } 
        }
        
        public uint? ErrorEventsRaisedPerSec 
        { 
            get
            {
               return ManagementObject["ErrorEventsRaisedPerSec"] as uint?; 
            }
            set { ManagementObject["ErrorEventsRaisedPerSec"] = value; } 
        }
        
        public uint? ErrorsDuringCompilation 
        { 
            get
            {
               return ManagementObject["ErrorsDuringCompilation"] as uint?; 
            }
            set { ManagementObject["ErrorsDuringCompilation"] = value; } 
        }
        
        public uint? ErrorsDuringExecution 
        { 
            get
            {
               return ManagementObject["ErrorsDuringExecution"] as uint?; 
            }
            set { ManagementObject["ErrorsDuringExecution"] = value; } 
        }
        
        public uint? ErrorsDuringPreprocessing 
        { 
            get
            {
               return ManagementObject["ErrorsDuringPreprocessing"] as uint?; 
            }
            set { ManagementObject["ErrorsDuringPreprocessing"] = value; } 
        }
        
        public uint? ErrorsTotal 
        { 
            get
            {
               return ManagementObject["ErrorsTotal"] as uint?; 
            }
            set { ManagementObject["ErrorsTotal"] = value; } 
        }
        
        public uint? ErrorsTotalPerSec 
        { 
            get
            {
               return ManagementObject["ErrorsTotalPerSec"] as uint?; 
            }
            set { ManagementObject["ErrorsTotalPerSec"] = value; } 
        }
        
        public uint? ErrorsUnhandledDuringExecution 
        { 
            get
            {
               return ManagementObject["ErrorsUnhandledDuringExecution"] as uint?; 
            }
            set { ManagementObject["ErrorsUnhandledDuringExecution"] = value; } 
        }
        
        public uint? ErrorsUnhandledDuringExecutionPerSec 
        { 
            get
            {
               return ManagementObject["ErrorsUnhandledDuringExecutionPerSec"] as uint?; 
            }
            set { ManagementObject["ErrorsUnhandledDuringExecutionPerSec"] = value; } 
        }
        
        public uint? EventsRaised 
        { 
            get
            {
               return ManagementObject["EventsRaised"] as uint?; 
            }
            set { ManagementObject["EventsRaised"] = value; } 
        }
        
        public uint? EventsRaisedPerSec 
        { 
            get
            {
               return ManagementObject["EventsRaisedPerSec"] as uint?; 
            }
            set { ManagementObject["EventsRaisedPerSec"] = value; } 
        }
        
        public uint? FormsAuthenticationFailure 
        { 
            get
            {
               return ManagementObject["FormsAuthenticationFailure"] as uint?; 
            }
            set { ManagementObject["FormsAuthenticationFailure"] = value; } 
        }
        
        public uint? FormsAuthenticationSuccess 
        { 
            get
            {
               return ManagementObject["FormsAuthenticationSuccess"] as uint?; 
            }
            set { ManagementObject["FormsAuthenticationSuccess"] = value; } 
        }
        
        /// <summary>
        /// The Frequency_ and Timestamp_ properties are the only ones cast to ulong?. Casting one
        /// of them to uint? would give null even when a value is present, so the nullable type in
        /// each getter must match how the value is boxed.
        /// </summary>
        public ulong? Frequency_Object 
        { 
            get
            {
               return ManagementObject["Frequency_Object"] as ulong?; 
            }
            set { ManagementObject["Frequency_Object"] = value; } 
        }
        
        public ulong? Frequency_PerfTime 
        { 
            get
            {
               return ManagementObject["Frequency_PerfTime"] as ulong?; 
            }
            set { ManagementObject["Frequency_PerfTime"] = value; } 
        }
        
        public ulong? Frequency_Sys100NS 
        { 
            get
            {
               return ManagementObject["Frequency_Sys100NS"] as ulong?; 
            }
            set { ManagementObject["Frequency_Sys100NS"] = value; } 
        }
        
        public uint? InfrastructureErrorEventsRaised 
        { 
            get
            {
               return ManagementObject["InfrastructureErrorEventsRaised"] as uint?; 
            }
            set { ManagementObject["InfrastructureErrorEventsRaised"] = value; } 
        }
        
        public uint? InfrastructureErrorEventsRaisedPerSec 
        { 
            get
            {
               return ManagementObject["InfrastructureErrorEventsRaisedPerSec"] as uint?; 
            }
            set { ManagementObject["InfrastructureErrorEventsRaisedPerSec"] = value; } 
        }
        
        public uint? MembershipAuthenticationFailure 
        { 
            get
            {
               return ManagementObject["MembershipAuthenticationFailure"] as uint?; 
            }
            set { ManagementObject["MembershipAuthenticationFailure"] = value; } 
        }
        
        public uint? MembershipAuthenticationSuccess 
        { 
            get
            {
               return ManagementObject["MembershipAuthenticationSuccess"] as uint?; 
            }
            set { ManagementObject["MembershipAuthenticationSuccess"] = value; } 
        }
        
        /// <summary>
        /// Read the same way as Caption. Writing it alters only the held copy, so to choose which
        /// instances come back, pass a filter to GetInstances instead.
        /// </summary>
        public string Name 
        { 
            get
            {
               return ManagementObject["Name"] as string; 
            }
            set { ManagementObject["Name"] = value; } 
        }
        
        public uint? OutputCacheEntries 
        { 
            get
            {
               return ManagementObject["OutputCacheEntries"] as uint?; 
            }
            set { ManagementObject["OutputCacheEntries"] = value; } 
        }
        
        public uint? OutputCacheHitRatio 
        { 
            get
            {
               return ManagementObject["OutputCacheHitRatio"] as uint?; 
            }
            set { ManagementObject["OutputCacheHitRatio"] = value; } 
        }
        
        public uint? OutputCacheHits 
        { 
            get
            {
               return ManagementObject["OutputCacheHits"] as uint?; 
            }
            set { ManagementObject["OutputCacheHits"] = value; } 
        }
        
        public uint? OutputCacheMisses 
        { 
            get
            {
               return ManagementObject["OutputCacheMisses"] as uint?; 
            }
            set { ManagementObject["OutputCacheMisses"] = value; } 
        }
        
        public uint? OutputCacheTrims 
        { 
            get
            {
               return ManagementObject["OutputCacheTrims"] as uint?; 
            }
            set { ManagementObject["OutputCacheTrims"] = value; } 
        }
        
        public uint? OutputCacheTurnoverRate 
        { 
            get
            {
               return ManagementObject["OutputCacheTurnoverRate"] as uint?; 
            }
            set { ManagementObject["OutputCacheTurnoverRate"] = value; } 
        }
        
        public uint? PipelineInstanceCount 
        { 
            get
            {
               return ManagementObject["PipelineInstanceCount"] as uint?; 
            }
            set { ManagementObject["PipelineInstanceCount"] = value; } 
        }
        
        public uint? RequestBytesInTotal 
        { 
            get
            {
               return ManagementObject["RequestBytesInTotal"] as uint?; 
            }
            set { ManagementObject["RequestBytesInTotal"] = value; } 
        }
        
        public uint? RequestBytesOutTotal 
        { 
            get
            {
               return ManagementObject["RequestBytesOutTotal"] as uint?; 
            }
            set { ManagementObject["RequestBytesOutTotal"] = value; } 
        }
        
        public uint? RequestErrorEventsRaised 
        { 
            get
            {
               return ManagementObject["RequestErrorEventsRaised"] as uint?; 
            }
            set { ManagementObject["RequestErrorEventsRaised"] = value; } 
        }
        
        public uint? RequestErrorEventsRaisedPerSec 
        { 
            get
            {
               return ManagementObject["RequestErrorEventsRaisedPerSec"] as uint?; 
            }
            set { ManagementObject["RequestErrorEventsRaisedPerSec"] = value; } 
        }
        
        public uint? RequestEventsRaised 
        { 
            get
            {
               return ManagementObject["RequestEventsRaised"] as uint?; 
            }
            set { ManagementObject["RequestEventsRaised"] = value; } 
        }
        
        public uint? RequestEventsRaisedPerSec 
        { 
            get
            {
               return ManagementObject["RequestEventsRaisedPerSec"] as uint?; 
            }
            set { ManagementObject["RequestEventsRaisedPerSec"] = value; } 
        }
        
        public uint? RequestExecutionTime 
        { 
            get
            {
               return ManagementObject["RequestExecutionTime"] as uint?; 
            }
            set { ManagementObject["RequestExecutionTime"] = value; } 
        }
        
        public uint? RequestsDisconnected 
        { 
            get
            {
               return ManagementObject["RequestsDisconnected"] as uint?; 
            }
            set { ManagementObject["RequestsDisconnected"] = value; } 
        }
        
        public uint? RequestsExecuting 
        { 
            get
            {
               return ManagementObject["RequestsExecuting"] as uint?; 
            }
            set { ManagementObject["RequestsExecuting"] = value; } 
        }
        
        public uint? RequestsFailed 
        { 
            get
            {
               return ManagementObject["RequestsFailed"] as uint?; 
            }
            set { ManagementObject["RequestsFailed"] = value; } 
        }
        
        public uint? RequestsInApplicationQueue 
        { 
            get
            {
               return ManagementObject["RequestsInApplicationQueue"] as uint?; 
            }
            set { ManagementObject["RequestsInApplicationQueue"] = value; } 
        }
        
        public uint? RequestsNotAuthorized 
        { 
            get
            {
               return ManagementObject["RequestsNotAuthorized"] as uint?; 
            }
            set { ManagementObject["RequestsNotAuthorized"] = value; } 
        }
        
        public uint? RequestsNotFound 
        { 
            get
            {
               return ManagementObject["RequestsNotFound"] as uint?; 
            }
            set { ManagementObject["RequestsNotFound"] = value; } 
        }
        
        public uint? RequestsPerSec 
        { 
            get
            {
               return ManagementObject["RequestsPerSec"] as uint?; 
            }
            set { ManagementObject["RequestsPerSec"] = value; } 
        }
        
        public uint? RequestsRejected 
        { 
            get
            {
               return ManagementObject["RequestsRejected"] as uint?; 
            }
            set { ManagementObject["RequestsRejected"] = value; } 
        }
        
        public uint? RequestsSucceeded 
        { 
            get
            {
               return ManagementObject["RequestsSucceeded"] as uint?; 
            }
            set { ManagementObject["RequestsSucceeded"] = value; } 
        }
        
        public uint? RequestsTimedOut 
        { 
            get
            {
               return ManagementObject["RequestsTimedOut"] as uint?; 
            }
            set { ManagementObject["RequestsTimedOut"] = value; } 
        }
        
        public uint? RequestsTotal 
        { 
            get
            {
               return ManagementObject["RequestsTotal"] as uint?; 
            }
            set { ManagementObject["RequestsTotal"] = value; } 
        }
        
        public uint? RequestWaitTime 
        { 
            get
            {
               return ManagementObject["RequestWaitTime"] as uint?; 
            }
            set { ManagementObject["RequestWaitTime"] = value; } 
        }
        
        public uint? SessionsAbandoned 
        { 
            get
            {
               return ManagementObject["SessionsAbandoned"] as uint?; 
            }
            set { ManagementObject["SessionsAbandoned"] = value; } 
        }
        
        public uint? SessionsActive 
        { 
            get
            {
               return ManagementObject["SessionsActive"] as uint?; 
            }
            set { ManagementObject["SessionsActive"] = value; } 
        }
        
        public uint? SessionSQLServerconnectionstotal 
        { 
            get
            {
               return ManagementObject["SessionSQLServerconnectionstotal"] as uint?; 
            }
            set { ManagementObject["SessionSQLServerconnectionstotal"] = value; } 
        }
        
        public uint? SessionStateServerconnectionstotal 
        { 
            get
            {
               return ManagementObject["SessionStateServerconnectionstotal"] as uint?; 
            }
            set { ManagementObject["SessionStateServerconnectionstotal"] = value; } 
        }
        
        public uint? SessionsTimedOut 
        { 
            get
            {
               return ManagementObject["SessionsTimedOut"] as uint?; 
            }
            set { ManagementObject["SessionsTimedOut"] = value; } 
        }
        
        public uint? SessionsTotal 
        { 
            get
            {
               return ManagementObject["SessionsTotal"] as uint?; 
            }
            set { ManagementObject["SessionsTotal"] = value; } 
        }
        
        /// <summary>
        /// Read as a raw ulong, like the Frequency_ properties. The wrapper pairs or scales none of
        /// them, so any conversion to elapsed time is left to the caller.
        /// </summary>
        public ulong? Timestamp_Object 
        { 
            get
            {
               return ManagementObject["Timestamp_Object"] as ulong?; 
            }
            set { ManagementObject["Timestamp_Object"] = value; } 
        }
        
        public ulong? Timestamp_PerfTime 
        { 
            get
            {
               return ManagementObject["Timestamp_PerfTime"] as ulong?; 
            }
            set { ManagementObject["Timestamp_PerfTime"] = value; } 
        }
        
        public ulong? Timestamp_Sys100NS 
        { 
            get
            {
               return ManagementObject["Timestamp_Sys100NS"] as ulong?; 
            }
            set { ManagementObject["Timestamp_Sys100NS"] = value; } 
        }
        
        public uint? TransactionsAborted 
        { 
            get
            {
               return ManagementObject["TransactionsAborted"] as uint?; 
            }
            set { ManagementObject["TransactionsAborted"] = value; } 
        }
        
        public uint? TransactionsCommitted 
        { 
            get
            {
               return ManagementObject["TransactionsCommitted"] as uint?; 
            }
            set { ManagementObject["TransactionsCommitted"] = value; } 
        }
        
        public uint? TransactionsPending 
        { 
            get
            {
               return ManagementObject["TransactionsPending"] as uint?; 
            }
            set { ManagementObject["TransactionsPending"] = value; } 
        }
        
        public uint? TransactionsPerSec 
        { 
            get
            {
               return ManagementObject["TransactionsPerSec"] as uint?; 
            }
            set { ManagementObject["TransactionsPerSec"] = value; } 
        }
        
        public uint? TransactionsTotal 
        { 
            get
            {
               return ManagementObject["TransactionsTotal"] as uint?; 
            }
            set { ManagementObject["TransactionsTotal"] = value; } 
        }
        
        /// <summary>
        /// When adding a property, copy a getter and setter pair and use the exact same WMI name in
        /// both strings. If the two strings differ, reads and writes reach different entries, or
        /// one of them throws.
        /// </summary>
        public uint? ViewstateMACValidationFailure 
        { 
            get
            {
               return ManagementObject["ViewstateMACValidationFailure"] as uint?; 
            }
            set { ManagementObject["ViewstateMACValidationFailure"] = value; } 
        }
        
        /// <summary>
        /// Stores the given object without validation. A null argument is accepted here and fails
        /// only when a property is first read or written. GetInstances calls this once for each
        /// query result.
        /// </summary>
        public Win32_PerfFormattedData_ASPNET2050727_ASPNETAppsv2050727(ManagementObject obj)
        {
             ManagementObject = obj;
        }
        
        /// <summary>
        /// With the defaults, it queries the local machine with no where clause and a 20-minute
        /// searcher timeout. It returns a new list, and an empty result set gives an empty list,
        /// never null. Connection and query failures surface as exceptions from System.Management,
        /// since nothing here catches them.
        /// </summary>
        public static IList<Win32_PerfFormattedData_ASPNET2050727_ASPNETAppsv2050727> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Filled in result order and returned as IList, so callers can index it. It is created
            // before the query so that the wrappers remain reachable after the searcher and
            // collection below are disposed.
            List<Win32_PerfFormattedData_ASPNET2050727_ASPNETAppsv2050727> enumerable = new List<Win32_PerfFormattedData_ASPNET2050727_ASPNETAppsv2050727>();
            
            // Builds the scope path by plain concatenation. With the default "." it becomes
            // \\.\root\cimv2, which WMI treats as the local machine. With "srv1" it becomes
            // \\srv1\root\cimv2. The name is used as given, with no trimming or checks.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connects explicitly before the query, so a bad machine name or denied access throws
            // here, before any searcher is built. The connectTimeout parameter plays no part in
            // this call.
            scope.Connect();
            
            // Selects all properties rather than a projection, so the indexer in each accessor
            // works against the full property set the class returns.
            string path = "select * from Win32_PerfFormattedData_ASPNET2050727_ASPNETAppsv2050727";
            
            // Null and empty filters are treated alike: both leave the query with no where clause.
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is appended verbatim after " where ", so it must be a complete
                // WQL condition on its own. For example, Name = 'x' makes the query end in where
                // Name = 'x'. Quoting and escaping are left to the caller.
                path += " where " + filter;
            }
            
            // Wraps the finished query string. The ObjectQuery string constructor uses WQL as the
            // query language.
            ObjectQuery objectQuery = new ObjectQuery(path);
            
            // Disposed when the block ends, which is only after every result has been wrapped.
            using (ManagementObjectSearcher mySearcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the value
                // counts minutes: the default 20 gives a 20-minute limit, and 1 gives one minute.
                // It is set on the searcher after Connect has already run, so it has no effect on
                // connecting.
                mySearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                
                // Get runs the query. The collection is disposed once the loop ends, while the
                // ManagementObject items already handed to wrappers stay referenced by those
                // wrappers.
                using (ManagementObjectCollection results = mySearcher.Get())
                {
                    // The foreach casts each result to ManagementObject. Wrapping keeps the result
                    // order and adds one wrapper per returned instance, with duplicates kept
                    // exactly as returned.
                    foreach (ManagementObject obj in results)
                    {
                        enumerable.Add(new Win32_PerfFormattedData_ASPNET2050727_ASPNETAppsv2050727(obj));
                    }
                }
            }
            // Returned even when empty. Each element reads its values from its ManagementObject
            // only when a property is accessed, so the wrapper copies no value out at query time.
            return enumerable;
        }
    }
}
