namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Management;  
    /// <summary>
    /// 
    /// Class Win32_PerfRawData_ASPNET_ASPNETApplications
    /// 
    /// CompKind: WMI 
    /// NameSpace: root\cimv2 
    /// ServerName: .
    /// 
    /// OriginClass: Win32_PerfRawData_ASPNET_ASPNETApplications
    /// DerivedClasses:  
    /// Keys: Name
    /// 
    /// The Win32_PerfRawData_ASPNET_ASPNETApplications provider provides ASP.NET application metrics.
    /// </summary>
    public class Win32_PerfRawData_ASPNET_ASPNETApplications
    {
        
        /// <summary>
        /// CTOR
        /// </summary>
        public Win32_PerfRawData_ASPNET_ASPNETApplications(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Internal management object
        /// </summary>
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        
        /// <summary>
        /// Property AnonymousRequests.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Number of anonymous requests.
        /// </summary>
        public UInt32? AnonymousRequests
        {
            get
            {
                return ManagementObject["AnonymousRequests"] as UInt32?;
            }
            set
            {
                ManagementObject["AnonymousRequests"] = value;
            }
        }

        /// <summary>
        /// Property AnonymousRequestsPerSec.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Rate of anonymous requests.
        /// </summary>
        public UInt32? AnonymousRequestsPerSec
        {
            get
            {
                return ManagementObject["AnonymousRequestsPerSec"] as UInt32?;
            }
            set
            {
                ManagementObject["AnonymousRequestsPerSec"] = value;
            }
        }

        /// <summary>
        /// Property ApplicationLifetimeEvents.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Number of Application Lifetime events.
        /// </summary>
        public UInt32? ApplicationLifetimeEvents
        {
            get
            {
                return ManagementObject["ApplicationLifetimeEvents"] as UInt32?;
            }
            set
            {
                ManagementObject["ApplicationLifetimeEvents"] = value;
            }
        }

        /// <summary>
        /// Property ApplicationLifetimeEventsPerSec.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Rate of Application Lifetime events.
        /// </summary>
        public UInt32? ApplicationLifetimeEventsPerSec
        {
            get
            {
                return ManagementObject["ApplicationLifetimeEventsPerSec"] as UInt32?;
            }
            set
            {
                ManagementObject["ApplicationLifetimeEventsPerSec"] = value;
            }
        }

        /// <summary>
        /// Property AuditFailureEventsRaised.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Number of failed audit events that were raised.
        /// </summary>
        public UInt32? AuditFailureEventsRaised
        {
            get
            {
                return ManagementObject["AuditFailureEventsRaised"] as UInt32?;
            }
            set
            {
                ManagementObject["AuditFailureEventsRaised"] = value;
            }
        }

        /// <summary>
        /// Property AuditSuccessEventsRaised.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Number of successful audit events that were raised.
        /// </summary>
        public UInt32? AuditSuccessEventsRaised
        {
            get
            {
                return ManagementObject["AuditSuccessEventsRaised"] as UInt32?;
            }
            set
            {
                ManagementObject["AuditSuccessEventsRaised"] = value;
            }
        }

        /// <summary>
        /// Property CacheAPIEntries.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Current number of APIs cached.
        /// </summary>
        public UInt32? CacheAPIEntries
        {
            get
            {
                return ManagementObject["CacheAPIEntries"] as UInt32?;
            }
            set
            {
                ManagementObject["CacheAPIEntries"] = value;
            }
        }

        /// <summary>
        /// Property CacheAPIHitRatio.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Ratio of API cache hits to API cache requests.
        /// </summary>
        public UInt32? CacheAPIHitRatio
        {
            get
            {
                return ManagementObject["CacheAPIHitRatio"] as UInt32?;
            }
            set
            {
                ManagementObject["CacheAPIHitRatio"] = value;
            }
        }

        /// <summary>
        /// Property CacheAPIHitRatio_Base.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Represents the total number of unsuccessful API cache retrievals and the total number of API cache hits. Divide &quot;Cache API Hits&quot; by this value to calculate CacheAPIHitRatio.
        /// </summary>
        public UInt32? CacheAPIHitRatio_Base
        {
            get
            {
                return ManagementObject["CacheAPIHitRatio_Base"] as UInt32?;
            }
            set
            {
                ManagementObject["CacheAPIHitRatio_Base"] = value;
            }
        }

        /// <summary>
        /// Property CacheAPIHits.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of API cache hits.
        /// </summary>
        public UInt32? CacheAPIHits
        {
            get
            {
                return ManagementObject["CacheAPIHits"] as UInt32?;
            }
            set
            {
                ManagementObject["CacheAPIHits"] = value;
            }
        }

        /// <summary>
        /// Property CacheAPIMisses.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of API cache misses.
        /// </summary>
        public UInt32? CacheAPIMisses
        {
            get
            {
                return ManagementObject["CacheAPIMisses"] as UInt32?;
            }
            set
            {
                ManagementObject["CacheAPIMisses"] = value;
            }
        }

        /// <summary>
        /// Property CacheAPITrims.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of API cache trims.
        /// </summary>
        public UInt32? CacheAPITrims
        {
            get
            {
                return ManagementObject["CacheAPITrims"] as UInt32?;
            }
            set
            {
                ManagementObject["CacheAPITrims"] = value;
            }
        }

        /// <summary>
        /// Property CacheAPITurnoverRate.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Current number of API cache turnovers per second.
        /// </summary>
        public UInt32? CacheAPITurnoverRate
        {
            get
            {
                return ManagementObject["CacheAPITurnoverRate"] as UInt32?;
            }
            set
            {
                ManagementObject["CacheAPITurnoverRate"] = value;
            }
        }

        /// <summary>
        /// Property CachePercentMachineMemoryLimitUsed.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Percentage of the machine memory limit that the cache is using.
        /// </summary>
        public UInt32? CachePercentMachineMemoryLimitUsed
        {
            get
            {
                return ManagementObject["CachePercentMachineMemoryLimitUsed"] as UInt32?;
            }
            set
            {
                ManagementObject["CachePercentMachineMemoryLimitUsed"] = value;
            }
        }

        /// <summary>
        /// Property CachePercentMachineMemoryLimitUsed_Base.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Working Set bytes allocated to the ASP.NET cache. For property current values, where the counter type is Average counters, the Value is the sum of (Sample/Count) over a fixed interval and the Count is the interval count. The current value of the average is Value/Count.
        /// </summary>
        public UInt32? CachePercentMachineMemoryLimitUsed_Base
        {
            get
            {
                return ManagementObject["CachePercentMachineMemoryLimitUsed_Base"] as UInt32?;
            }
            set
            {
                ManagementObject["CachePercentMachineMemoryLimitUsed_Base"] = value;
            }
        }

        /// <summary>
        /// Property CachePercentProcessMemoryLimitUsed.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Percentage of the process memory limit that the cache is using.
        /// </summary>
        public UInt32? CachePercentProcessMemoryLimitUsed
        {
            get
            {
                return ManagementObject["CachePercentProcessMemoryLimitUsed"] as UInt32?;
            }
            set
            {
                ManagementObject["CachePercentProcessMemoryLimitUsed"] = value;
            }
        }

        /// <summary>
        /// Property CachePercentProcessMemoryLimitUsed_Base.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Private Bytes of the aspnet_wp process. For property current values, where the counter type is Average counters, the Value is the sum of (Sample/Count) over a fixed interval, while the Count is the interval count. The current value of the average is Value/Count.
        /// </summary>
        public UInt32? CachePercentProcessMemoryLimitUsed_Base
        {
            get
            {
                return ManagementObject["CachePercentProcessMemoryLimitUsed_Base"] as UInt32?;
            }
            set
            {
                ManagementObject["CachePercentProcessMemoryLimitUsed_Base"] = value;
            }
        }

        /// <summary>
        /// Property CacheTotalEntries.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: API, Output, Fragment, and Data current entries sum.
        /// </summary>
        public UInt32? CacheTotalEntries
        {
            get
            {
                return ManagementObject["CacheTotalEntries"] as UInt32?;
            }
            set
            {
                ManagementObject["CacheTotalEntries"] = value;
            }
        }

        /// <summary>
        /// Property CacheTotalHitRatio.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Ratio of cache hits to all cache requests.
        /// </summary>
        public UInt32? CacheTotalHitRatio
        {
            get
            {
                return ManagementObject["CacheTotalHitRatio"] as UInt32?;
            }
            set
            {
                ManagementObject["CacheTotalHitRatio"] = value;
            }
        }

        /// <summary>
        /// Property CacheTotalHitRatio_Base.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Represents the total number of unsuccessful cache retrievals and the total number of cache hits. Divide &quot;Cache Total Hits&quot; by this value to calculate CacheTotalHitRatio.
        /// </summary>
        public UInt32? CacheTotalHitRatio_Base
        {
            get
            {
                return ManagementObject["CacheTotalHitRatio_Base"] as UInt32?;
            }
            set
            {
                ManagementObject["CacheTotalHitRatio_Base"] = value;
            }
        }

        /// <summary>
        /// Property CacheTotalHits.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of cache hits.
        /// </summary>
        public UInt32? CacheTotalHits
        {
            get
            {
                return ManagementObject["CacheTotalHits"] as UInt32?;
            }
            set
            {
                ManagementObject["CacheTotalHits"] = value;
            }
        }

        /// <summary>
        /// Property CacheTotalMisses.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of cache misses.
        /// </summary>
        public UInt32? CacheTotalMisses
        {
            get
            {
                return ManagementObject["CacheTotalMisses"] as UInt32?;
            }
            set
            {
                ManagementObject["CacheTotalMisses"] = value;
            }
        }

        /// <summary>
        /// Property CacheTotalTrims.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of cache trims.
        /// </summary>
        public UInt32? CacheTotalTrims
        {
            get
            {
                return ManagementObject["CacheTotalTrims"] as UInt32?;
            }
            set
            {
                ManagementObject["CacheTotalTrims"] = value;
            }
        }

        /// <summary>
        /// Property CacheTotalTurnoverRate.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Number of additions to all caches per second.
        /// </summary>
        public UInt32? CacheTotalTurnoverRate
        {
            get
            {
                return ManagementObject["CacheTotalTurnoverRate"] as UInt32?;
            }
            set
            {
                ManagementObject["CacheTotalTurnoverRate"] = value;
            }
        }

        /// <summary>
        /// Property Caption.
        /// 
        /// Type: String
        /// Write: False
        /// Description: Short description of the object.
        /// </summary>
        public string Caption
        {
            get
            {
                return ManagementObject["Caption"] as string;
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }

        /// <summary>
        /// Property CompilationsTotal.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of files compiled.
        /// </summary>
        public UInt32? CompilationsTotal
        {
            get
            {
                return ManagementObject["CompilationsTotal"] as UInt32?;
            }
            set
            {
                ManagementObject["CompilationsTotal"] = value;
            }
        }

        /// <summary>
        /// Property DebuggingRequests.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Number of debugging requests.
        /// </summary>
        public UInt32? DebuggingRequests
        {
            get
            {
                return ManagementObject["DebuggingRequests"] as UInt32?;
            }
            set
            {
                ManagementObject["DebuggingRequests"] = value;
            }
        }

        /// <summary>
        /// Property Description.
        /// 
        /// Type: String
        /// Write: False
        /// Description: Description of the object.
        /// </summary>
        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }

        /// <summary>
        /// Property ErrorEventsRaised.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of error events that have been raised.
        /// </summary>
        public UInt32? ErrorEventsRaised
        {
            get
            {
                return ManagementObject["ErrorEventsRaised"] as UInt32?;
            }
            set
            {
                ManagementObject["ErrorEventsRaised"] = value;
            }
        }

        /// <summary>
        /// Property ErrorEventsRaisedPerSec.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Rate that error events are being raised.
        /// </summary>
        public UInt32? ErrorEventsRaisedPerSec
        {
            get
            {
                return ManagementObject["ErrorEventsRaisedPerSec"] as UInt32?;
            }
            set
            {
                ManagementObject["ErrorEventsRaisedPerSec"] = value;
            }
        }

        /// <summary>
        /// Property ErrorsDuringCompilation.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of errors that have occurred during compilation.
        /// </summary>
        public UInt32? ErrorsDuringCompilation
        {
            get
            {
                return ManagementObject["ErrorsDuringCompilation"] as UInt32?;
            }
            set
            {
                ManagementObject["ErrorsDuringCompilation"] = value;
            }
        }

        /// <summary>
        /// Property ErrorsDuringExecution.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of errors that have occurred while executing Web application requests.
        /// </summary>
        public UInt32? ErrorsDuringExecution
        {
            get
            {
                return ManagementObject["ErrorsDuringExecution"] as UInt32?;
            }
            set
            {
                ManagementObject["ErrorsDuringExecution"] = value;
            }
        }

        /// <summary>
        /// Property ErrorsDuringPreprocessing.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of parse errors that have occurred.
        /// </summary>
        public UInt32? ErrorsDuringPreprocessing
        {
            get
            {
                return ManagementObject["ErrorsDuringPreprocessing"] as UInt32?;
            }
            set
            {
                ManagementObject["ErrorsDuringPreprocessing"] = value;
            }
        }

        /// <summary>
        /// Property ErrorsTotal.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of errors. This includes parser errors, compilation errors, and run-time errors.
        /// </summary>
        public UInt32? ErrorsTotal
        {
            get
            {
                return ManagementObject["ErrorsTotal"] as UInt32?;
            }
            set
            {
                ManagementObject["ErrorsTotal"] = value;
            }
        }

        /// <summary>
        /// Property ErrorsTotalPerSec.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of errors per second. This includes parser errors, compilation errors, and run-time errors. This counter is the sum of Requests Failed + Requests Timed Out.
        /// 
        /// </summary>
        public UInt32? ErrorsTotalPerSec
        {
            get
            {
                return ManagementObject["ErrorsTotalPerSec"] as UInt32?;
            }
            set
            {
                ManagementObject["ErrorsTotalPerSec"] = value;
            }
        }

        /// <summary>
        /// Property ErrorsUnhandledDuringExecution.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of unhandled exceptions thrown.
        /// </summary>
        public UInt32? ErrorsUnhandledDuringExecution
        {
            get
            {
                return ManagementObject["ErrorsUnhandledDuringExecution"] as UInt32?;
            }
            set
            {
                ManagementObject["ErrorsUnhandledDuringExecution"] = value;
            }
        }

        /// <summary>
        /// Property ErrorsUnhandledDuringExecutionPerSec.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Rate that unhandled exceptions are thrown.
        /// 
        /// </summary>
        public UInt32? ErrorsUnhandledDuringExecutionPerSec
        {
            get
            {
                return ManagementObject["ErrorsUnhandledDuringExecutionPerSec"] as UInt32?;
            }
            set
            {
                ManagementObject["ErrorsUnhandledDuringExecutionPerSec"] = value;
            }
        }

        /// <summary>
        /// Property EventsRaised.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of events raised (this includes infrastructure, request, application, and audit events).
        /// </summary>
        public UInt32? EventsRaised
        {
            get
            {
                return ManagementObject["EventsRaised"] as UInt32?;
            }
            set
            {
                ManagementObject["EventsRaised"] = value;
            }
        }

        /// <summary>
        /// Property EventsRaisedPerSec.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Number of events being raised per second (this includes infrastructure, request, application, and audit events).
        /// 
        /// </summary>
        public UInt32? EventsRaisedPerSec
        {
            get
            {
                return ManagementObject["EventsRaisedPerSec"] as UInt32?;
            }
            set
            {
                ManagementObject["EventsRaisedPerSec"] = value;
            }
        }

        /// <summary>
        /// Property FormsAuthenticationFailure.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of Forms Authentication failures.
        /// </summary>
        public UInt32? FormsAuthenticationFailure
        {
            get
            {
                return ManagementObject["FormsAuthenticationFailure"] as UInt32?;
            }
            set
            {
                ManagementObject["FormsAuthenticationFailure"] = value;
            }
        }

        /// <summary>
        /// Property FormsAuthenticationSuccess.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of Forms Authentication successes.
        /// </summary>
        public UInt32? FormsAuthenticationSuccess
        {
            get
            {
                return ManagementObject["FormsAuthenticationSuccess"] as UInt32?;
            }
            set
            {
                ManagementObject["FormsAuthenticationSuccess"] = value;
            }
        }

        /// <summary>
        /// Property Frequency_Object.
        /// 
        /// Type: UInt64
        /// Write: False
        /// Description: Specifies a time unit, expressed as a whole number, used by a timer to compute the elapsed time. If exact timing is required, the formula used to calculate durations and times based on PerfTime uses a decimal representation. For example, to calculate elapsed (difference) time between two timing intervals, you use Ax - Bx / Cy - Dy.
        /// </summary>
        public UInt64? Frequency_Object
        {
            get
            {
                return ManagementObject["Frequency_Object"] as UInt64?;
            }
            set
            {
                ManagementObject["Frequency_Object"] = value;
            }
        }

        /// <summary>
        /// Property Frequency_PerfTime.
        /// 
        /// Type: UInt64
        /// Write: False
        /// Description: Specifies a time unit, expressed as a whole number, used by a timer to compute the elapsed time. If exact timing is required, the formula used to calculate durations and times based on PerfTime uses a decimal representation. For example, to calculate elapsed (difference) time between two timing intervals, you use Ax - Bx / Cy - Dy.
        /// </summary>
        public UInt64? Frequency_PerfTime
        {
            get
            {
                return ManagementObject["Frequency_PerfTime"] as UInt64?;
            }
            set
            {
                ManagementObject["Frequency_PerfTime"] = value;
            }
        }

        /// <summary>
        /// Property Frequency_Sys100NS.
        /// 
        /// Type: UInt64
        /// Write: False
        /// Description: Specifies a time unit, expressed as a whole number per 100 nanoseconds, used by a timer to compute the elapsed time. If exact timing is required, the formula used to calculate durations and times based on PerfTime uses a decimal representation. For example, to calculate elapsed (difference) time between two timing intervals, you use Ax - Bx / Cy - Dy.
        /// </summary>
        public UInt64? Frequency_Sys100NS
        {
            get
            {
                return ManagementObject["Frequency_Sys100NS"] as UInt64?;
            }
            set
            {
                ManagementObject["Frequency_Sys100NS"] = value;
            }
        }

        /// <summary>
        /// Property InfrastructureErrorEventsRaised.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of infrastructure error events raised.
        /// </summary>
        public UInt32? InfrastructureErrorEventsRaised
        {
            get
            {
                return ManagementObject["InfrastructureErrorEventsRaised"] as UInt32?;
            }
            set
            {
                ManagementObject["InfrastructureErrorEventsRaised"] = value;
            }
        }

        /// <summary>
        /// Property InfrastructureErrorEventsRaisedPerSec.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Rate of infrastructure error events raised per second.
        /// </summary>
        public UInt32? InfrastructureErrorEventsRaisedPerSec
        {
            get
            {
                return ManagementObject["InfrastructureErrorEventsRaisedPerSec"] as UInt32?;
            }
            set
            {
                ManagementObject["InfrastructureErrorEventsRaisedPerSec"] = value;
            }
        }

        /// <summary>
        /// Property ManagedMemoryUsedestimated.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Represents an estimated value of the current number of bytes allocated on the managed heap.
        /// 
        /// </summary>
        public UInt32? ManagedMemoryUsedestimated
        {
            get
            {
                return ManagementObject["ManagedMemoryUsedestimated"] as UInt32?;
            }
            set
            {
                ManagementObject["ManagedMemoryUsedestimated"] = value;
            }
        }

        /// <summary>
        /// Property MembershipAuthenticationFailure.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of membership authentication failures.
        /// </summary>
        public UInt32? MembershipAuthenticationFailure
        {
            get
            {
                return ManagementObject["MembershipAuthenticationFailure"] as UInt32?;
            }
            set
            {
                ManagementObject["MembershipAuthenticationFailure"] = value;
            }
        }

        /// <summary>
        /// Property MembershipAuthenticationSuccess.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of membership authentication successes.
        /// </summary>
        public UInt32? MembershipAuthenticationSuccess
        {
            get
            {
                return ManagementObject["MembershipAuthenticationSuccess"] as UInt32?;
            }
            set
            {
                ManagementObject["MembershipAuthenticationSuccess"] = value;
            }
        }

        /// <summary>
        /// Property Name.
        /// 
        /// Type: String
        /// Write: False
        /// Description: Name of the object.
        /// </summary>
        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }

        /// <summary>
        /// Property OutputCacheEntries.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Current number of entries in the output cache.
        /// </summary>
        public UInt32? OutputCacheEntries
        {
            get
            {
                return ManagementObject["OutputCacheEntries"] as UInt32?;
            }
            set
            {
                ManagementObject["OutputCacheEntries"] = value;
            }
        }

        /// <summary>
        /// Property OutputCacheHitRatio.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Ratio of output cache hits to output cache requests.
        /// </summary>
        public UInt32? OutputCacheHitRatio
        {
            get
            {
                return ManagementObject["OutputCacheHitRatio"] as UInt32?;
            }
            set
            {
                ManagementObject["OutputCacheHitRatio"] = value;
            }
        }

        /// <summary>
        /// Property OutputCacheHitRatio_Base.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Represents the total number of unsuccessful ASP.NET output cache retrievals and the total number of output cache hits.  Divide &quot;Output Cache Hits&quot; by this value to calculate OutputCacheHitRatio.
        /// </summary>
        public UInt32? OutputCacheHitRatio_Base
        {
            get
            {
                return ManagementObject["OutputCacheHitRatio_Base"] as UInt32?;
            }
            set
            {
                ManagementObject["OutputCacheHitRatio_Base"] = value;
            }
        }

        /// <summary>
        /// Property OutputCacheHits.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of output cache hits.
        /// </summary>
        public UInt32? OutputCacheHits
        {
            get
            {
                return ManagementObject["OutputCacheHits"] as UInt32?;
            }
            set
            {
                ManagementObject["OutputCacheHits"] = value;
            }
        }

        /// <summary>
        /// Property OutputCacheMisses.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of output cache misses.
        /// </summary>
        public UInt32? OutputCacheMisses
        {
            get
            {
                return ManagementObject["OutputCacheMisses"] as UInt32?;
            }
            set
            {
                ManagementObject["OutputCacheMisses"] = value;
            }
        }

        /// <summary>
        /// Property OutputCacheTrims.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of output cache trims.
        /// </summary>
        public UInt32? OutputCacheTrims
        {
            get
            {
                return ManagementObject["OutputCacheTrims"] as UInt32?;
            }
            set
            {
                ManagementObject["OutputCacheTrims"] = value;
            }
        }

        /// <summary>
        /// Property OutputCacheTurnoverRate.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Current number of output cache turnovers per second.
        /// </summary>
        public UInt32? OutputCacheTurnoverRate
        {
            get
            {
                return ManagementObject["OutputCacheTurnoverRate"] as UInt32?;
            }
            set
            {
                ManagementObject["OutputCacheTurnoverRate"] = value;
            }
        }

        /// <summary>
        /// Property PercentManagedProcessorTimeestimated.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Estimated percentage of processor time spent executing instructions in the managed environment.
        /// </summary>
        public UInt32? PercentManagedProcessorTimeestimated
        {
            get
            {
                return ManagementObject["PercentManagedProcessorTimeestimated"] as UInt32?;
            }
            set
            {
                ManagementObject["PercentManagedProcessorTimeestimated"] = value;
            }
        }

        /// <summary>
        /// Property PercentManagedProcessorTimeestimated_Base.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Represents an estimated value of the number of ticks elapsed in the managed environment. To obtain the percentage of processor time spent executing instructions in the managed environment, divide the 'Percent Managed Processor Time (estimated)' by the 'Percent Managed Processor Time (estimated) Base' value.
        /// </summary>
        public UInt32? PercentManagedProcessorTimeestimated_Base
        {
            get
            {
                return ManagementObject["PercentManagedProcessorTimeestimated_Base"] as UInt32?;
            }
            set
            {
                ManagementObject["PercentManagedProcessorTimeestimated_Base"] = value;
            }
        }

        /// <summary>
        /// Property PipelineInstanceCount.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Represents the number of pipelines that are currently instantiated within the HttpApplicationFactory. A high number reflects a high level of concurrency within the application.
        /// </summary>
        public UInt32? PipelineInstanceCount
        {
            get
            {
                return ManagementObject["PipelineInstanceCount"] as UInt32?;
            }
            set
            {
                ManagementObject["PipelineInstanceCount"] = value;
            }
        }

        /// <summary>
        /// Property RequestBytesInTotal.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of bytes received.
        /// </summary>
        public UInt32? RequestBytesInTotal
        {
            get
            {
                return ManagementObject["RequestBytesInTotal"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestBytesInTotal"] = value;
            }
        }

        /// <summary>
        /// Property RequestBytesInTotalWebSockets.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of bytes received by WebSockets.
        /// </summary>
        public UInt32? RequestBytesInTotalWebSockets
        {
            get
            {
                return ManagementObject["RequestBytesInTotalWebSockets"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestBytesInTotalWebSockets"] = value;
            }
        }

        /// <summary>
        /// Property RequestBytesOutTotal.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of bytes sent.
        /// </summary>
        public UInt32? RequestBytesOutTotal
        {
            get
            {
                return ManagementObject["RequestBytesOutTotal"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestBytesOutTotal"] = value;
            }
        }

        /// <summary>
        /// Property RequestBytesOutTotalWebSockets.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of bytes sent by WebSockets.
        /// </summary>
        public UInt32? RequestBytesOutTotalWebSockets
        {
            get
            {
                return ManagementObject["RequestBytesOutTotalWebSockets"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestBytesOutTotalWebSockets"] = value;
            }
        }

        /// <summary>
        /// Property RequestErrorEventsRaised.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of request error events raised.
        /// </summary>
        public UInt32? RequestErrorEventsRaised
        {
            get
            {
                return ManagementObject["RequestErrorEventsRaised"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestErrorEventsRaised"] = value;
            }
        }

        /// <summary>
        /// Property RequestErrorEventsRaisedPerSec.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Rate of request error events raised per second.
        /// </summary>
        public UInt32? RequestErrorEventsRaisedPerSec
        {
            get
            {
                return ManagementObject["RequestErrorEventsRaisedPerSec"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestErrorEventsRaisedPerSec"] = value;
            }
        }

        /// <summary>
        /// Property RequestEventsRaised.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of request events raised.
        /// </summary>
        public UInt32? RequestEventsRaised
        {
            get
            {
                return ManagementObject["RequestEventsRaised"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestEventsRaised"] = value;
            }
        }

        /// <summary>
        /// Property RequestEventsRaisedPerSec.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Rate of request events raised per second.
        /// </summary>
        public UInt32? RequestEventsRaisedPerSec
        {
            get
            {
                return ManagementObject["RequestEventsRaisedPerSec"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestEventsRaisedPerSec"] = value;
            }
        }

        /// <summary>
        /// Property RequestExecutionTime.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Time (in milliseconds) taken to execute the last request.
        /// </summary>
        public UInt32? RequestExecutionTime
        {
            get
            {
                return ManagementObject["RequestExecutionTime"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestExecutionTime"] = value;
            }
        }

        /// <summary>
        /// Property RequestsDisconnected.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: The number of requests disconnected due to communication failures.
        /// </summary>
        public UInt32? RequestsDisconnected
        {
            get
            {
                return ManagementObject["RequestsDisconnected"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestsDisconnected"] = value;
            }
        }

        /// <summary>
        /// Property RequestsExecuting.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Number of requests currently executing.
        /// </summary>
        public UInt32? RequestsExecuting
        {
            get
            {
                return ManagementObject["RequestsExecuting"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestsExecuting"] = value;
            }
        }

        /// <summary>
        /// Property RequestsExecutingWebSockets.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of requests executed using WebSockets.
        /// </summary>
        public UInt32? RequestsExecutingWebSockets
        {
            get
            {
                return ManagementObject["RequestsExecutingWebSockets"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestsExecutingWebSockets"] = value;
            }
        }

        /// <summary>
        /// Property RequestsFailed.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of failed requests.
        /// </summary>
        public UInt32? RequestsFailed
        {
            get
            {
                return ManagementObject["RequestsFailed"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestsFailed"] = value;
            }
        }

        /// <summary>
        /// Property RequestsFailedWebSockets.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of failed WebSockets requests.
        /// </summary>
        public UInt32? RequestsFailedWebSockets
        {
            get
            {
                return ManagementObject["RequestsFailedWebSockets"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestsFailedWebSockets"] = value;
            }
        }

        /// <summary>
        /// Property RequestsInApplicationQueue.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Current number of requests queued waiting for service in the queue.
        /// </summary>
        public UInt32? RequestsInApplicationQueue
        {
            get
            {
                return ManagementObject["RequestsInApplicationQueue"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestsInApplicationQueue"] = value;
            }
        }

        /// <summary>
        /// Property RequestsNotAuthorized.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Number of requests failed due to unauthorized access.
        /// </summary>
        public UInt32? RequestsNotAuthorized
        {
            get
            {
                return ManagementObject["RequestsNotAuthorized"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestsNotAuthorized"] = value;
            }
        }

        /// <summary>
        /// Property RequestsNotFound.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of requests for not found resources.
        /// </summary>
        public UInt32? RequestsNotFound
        {
            get
            {
                return ManagementObject["RequestsNotFound"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestsNotFound"] = value;
            }
        }

        /// <summary>
        /// Property RequestsPerSec.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Number of requests executed per second.
        /// </summary>
        public UInt32? RequestsPerSec
        {
            get
            {
                return ManagementObject["RequestsPerSec"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestsPerSec"] = value;
            }
        }

        /// <summary>
        /// Property RequestsRejected.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of requests failed due to insufficient resources.
        /// </summary>
        public UInt32? RequestsRejected
        {
            get
            {
                return ManagementObject["RequestsRejected"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestsRejected"] = value;
            }
        }

        /// <summary>
        /// Property RequestsSucceeded.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total Number of requests that Succeeded.
        /// </summary>
        public UInt32? RequestsSucceeded
        {
            get
            {
                return ManagementObject["RequestsSucceeded"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestsSucceeded"] = value;
            }
        }

        /// <summary>
        /// Property RequestsSucceededWebSockets.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of succeeded WebSocket requests.
        /// </summary>
        public UInt32? RequestsSucceededWebSockets
        {
            get
            {
                return ManagementObject["RequestsSucceededWebSockets"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestsSucceededWebSockets"] = value;
            }
        }

        /// <summary>
        /// Property RequestsTimedOut.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of timed out requests.
        /// </summary>
        public UInt32? RequestsTimedOut
        {
            get
            {
                return ManagementObject["RequestsTimedOut"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestsTimedOut"] = value;
            }
        }

        /// <summary>
        /// Property RequestsTotal.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of requests since the application was started.
        /// </summary>
        public UInt32? RequestsTotal
        {
            get
            {
                return ManagementObject["RequestsTotal"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestsTotal"] = value;
            }
        }

        /// <summary>
        /// Property RequestsTotalWebSockets.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of requests using WebSockets.
        /// </summary>
        public UInt32? RequestsTotalWebSockets
        {
            get
            {
                return ManagementObject["RequestsTotalWebSockets"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestsTotalWebSockets"] = value;
            }
        }

        /// <summary>
        /// Property RequestWaitTime.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Time (in milliseconds) the last request has waited for service in the queue.
        /// </summary>
        public UInt32? RequestWaitTime
        {
            get
            {
                return ManagementObject["RequestWaitTime"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestWaitTime"] = value;
            }
        }

        /// <summary>
        /// Property SessionsAbandoned.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Number of user sessions that have been explicitly abandoned.
        /// </summary>
        public UInt32? SessionsAbandoned
        {
            get
            {
                return ManagementObject["SessionsAbandoned"] as UInt32?;
            }
            set
            {
                ManagementObject["SessionsAbandoned"] = value;
            }
        }

        /// <summary>
        /// Property SessionsActive.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Current number of sessions active.
        /// </summary>
        public UInt32? SessionsActive
        {
            get
            {
                return ManagementObject["SessionsActive"] as UInt32?;
            }
            set
            {
                ManagementObject["SessionsActive"] = value;
            }
        }

        /// <summary>
        /// Property SessionSQLServerconnectionstotal.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of connections to an out-of-process SQL Server session state store.
        /// </summary>
        public UInt32? SessionSQLServerconnectionstotal
        {
            get
            {
                return ManagementObject["SessionSQLServerconnectionstotal"] as UInt32?;
            }
            set
            {
                ManagementObject["SessionSQLServerconnectionstotal"] = value;
            }
        }

        /// <summary>
        /// Property SessionStateServerconnectionstotal.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of connections to the out-of-process session state store.
        /// </summary>
        public UInt32? SessionStateServerconnectionstotal
        {
            get
            {
                return ManagementObject["SessionStateServerconnectionstotal"] as UInt32?;
            }
            set
            {
                ManagementObject["SessionStateServerconnectionstotal"] = value;
            }
        }

        /// <summary>
        /// Property SessionsTimedOut.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Number of user sessions timed out.
        /// </summary>
        public UInt32? SessionsTimedOut
        {
            get
            {
                return ManagementObject["SessionsTimedOut"] as UInt32?;
            }
            set
            {
                ManagementObject["SessionsTimedOut"] = value;
            }
        }

        /// <summary>
        /// Property SessionsTotal.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Number of user sessions that have been started.  (In-Process only)
        /// </summary>
        public UInt32? SessionsTotal
        {
            get
            {
                return ManagementObject["SessionsTotal"] as UInt32?;
            }
            set
            {
                ManagementObject["SessionsTotal"] = value;
            }
        }

        /// <summary>
        /// Property Timestamp_Object.
        /// 
        /// Type: UInt64
        /// Write: False
        /// Description: WMI knows how to determine the number of seconds between two timing intervals, but it lacks the information to compute the duration of a single timing interval. Because PerfMon can tolerate dealing with a single interval of time, WMI adds this property to the PerfMon timer classes to aid in the calculation. WMI begins each timing interval when the provider obtains this property.
        /// </summary>
        public UInt64? Timestamp_Object
        {
            get
            {
                return ManagementObject["Timestamp_Object"] as UInt64?;
            }
            set
            {
                ManagementObject["Timestamp_Object"] = value;
            }
        }

        /// <summary>
        /// Property Timestamp_PerfTime.
        /// 
        /// Type: UInt64
        /// Write: False
        /// Description: WMI knows how to determine the number of seconds between two timing intervals, but it lacks the information to compute the duration of a single timing interval. Because PerfMon can tolerate dealing with a single interval of time, WMI adds this property to the PerfMon timer classes to aid in the calculation. WMI begins each timing interval when the provider obtains this property.
        /// </summary>
        public UInt64? Timestamp_PerfTime
        {
            get
            {
                return ManagementObject["Timestamp_PerfTime"] as UInt64?;
            }
            set
            {
                ManagementObject["Timestamp_PerfTime"] = value;
            }
        }

        /// <summary>
        /// Property Timestamp_Sys100NS.
        /// 
        /// Type: UInt64
        /// Write: False
        /// Description: WMI knows how to determine the number of seconds between two timing intervals, but it lacks the information to compute the duration of a single timing interval. Because PerfMon can tolerate dealing with a single interval of time, WMI adds this property to the PerfMon timer classes to aid in the calculation. WMI begins each timing interval when the provider obtains this property.
        /// </summary>
        public UInt64? Timestamp_Sys100NS
        {
            get
            {
                return ManagementObject["Timestamp_Sys100NS"] as UInt64?;
            }
            set
            {
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }

        /// <summary>
        /// Property TransactionsAborted.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of transactions aborted.
        /// </summary>
        public UInt32? TransactionsAborted
        {
            get
            {
                return ManagementObject["TransactionsAborted"] as UInt32?;
            }
            set
            {
                ManagementObject["TransactionsAborted"] = value;
            }
        }

        /// <summary>
        /// Property TransactionsCommitted.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of transactions committed.
        /// </summary>
        public UInt32? TransactionsCommitted
        {
            get
            {
                return ManagementObject["TransactionsCommitted"] as UInt32?;
            }
            set
            {
                ManagementObject["TransactionsCommitted"] = value;
            }
        }

        /// <summary>
        /// Property TransactionsPending.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Number of transactions in progress.
        /// </summary>
        public UInt32? TransactionsPending
        {
            get
            {
                return ManagementObject["TransactionsPending"] as UInt32?;
            }
            set
            {
                ManagementObject["TransactionsPending"] = value;
            }
        }

        /// <summary>
        /// Property TransactionsPerSec.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Number of transactions started per second.
        /// </summary>
        public UInt32? TransactionsPerSec
        {
            get
            {
                return ManagementObject["TransactionsPerSec"] as UInt32?;
            }
            set
            {
                ManagementObject["TransactionsPerSec"] = value;
            }
        }

        /// <summary>
        /// Property TransactionsTotal.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of transactions since the application was started.
        /// </summary>
        public UInt32? TransactionsTotal
        {
            get
            {
                return ManagementObject["TransactionsTotal"] as UInt32?;
            }
            set
            {
                ManagementObject["TransactionsTotal"] = value;
            }
        }

        /// <summary>
        /// Property ViewstateMACValidationFailure.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Total number of viewstate MAC validation failures.
        /// </summary>
        public UInt32? ViewstateMACValidationFailure
        {
            get
            {
                return ManagementObject["ViewstateMACValidationFailure"] as UInt32?;
            }
            set
            {
                ManagementObject["ViewstateMACValidationFailure"] = value;
            }
        }

        /// <summary>
        /// Enumerate all instances of Win32_PerfRawData_ASPNET_ASPNETApplications.
        /// </summary>
        /// <param name="computerName">Optional, name of the remote computer, default is local computer</param>
        /// <param name="filter">Optional, WMI Filter in the format "Property=value"</param>
        /// <param name="connectTimeout">Optional, timeout in seconds, default is 20 seconds</param>
        /// <returns>A list of Win32_PerfRawData_ASPNET_ASPNETApplications instances from the computer</returns>
        public static IList<Win32_PerfRawData_ASPNET_ASPNETApplications> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<Win32_PerfRawData_ASPNET_ASPNETApplications>();

            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            scope.Connect();

            var query = $"select * from Win32_PerfRawData_ASPNET_ASPNETApplications";
            if (!string.IsNullOrEmpty(filter)) query += $" where {filter}";
            var queryObj = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(scope, queryObj))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, 0, connectTimeout);
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject o in results) collection.Add(new Win32_PerfRawData_ASPNET_ASPNETApplications(o));
                }
            }

            return collection;
        }
    }
}
