/*
 * Wraps one WMI object of the ASP.NET applications performance counter class so that each counter
 * can be read and written as a typed property, and queries a machine for every object of that
 * class. GetInstances connects to the root\cimv2 namespace, runs a select over the class with an
 * optional where clause, and wraps each result. Each property then goes through the
 * ManagementObject held by its wrapper and looks the value up under the property's own name.
 * Values come back exactly as WMI supplies them: no rate, ratio or unit conversion happens here.
 * Callers combine counters, bases, timestamps and frequencies themselves.
 */
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2 {
    /// <summary>
    /// Each instance is a thin view over one ManagementObject, and it caches no values. Every
    /// property get re-reads the object's indexer, and every set writes straight into it. The C#
    /// property names are also the WMI property names through nameof, so renaming a property
    /// changes which WMI property it reads. If no WMI property has that name, the ManagementObject
    /// indexer throws a ManagementException when the property is accessed.
    /// </summary>
    public class Win32_PerfRawData_ASPNET4030319_ASPNETAppsv4030319 {

        /// <summary>
        /// This is the one backing object that every property reads and writes. It can be replaced
        /// after construction, and the constructor accepts null without a check, so any property
        /// access while it is null throws a NullReferenceException at the indexer. The setters
        /// change only this in-memory object, and nothing in this class calls Put, so writes reach
        /// WMI only if a caller does that.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? AnonymousRequests {
            get {
                // The as uint? cast turns a null value, or a value boxed as some other type, into
                // null instead of throwing. For example, a value that WMI returned as a boxed
                // ulong would read back as null here rather than as a number.
                return ManagementObject[nameof(AnonymousRequests)] as uint?;
            }
            set {
                // Assigning null stores null in the object's property, and assigning 7 stores a
                // boxed uint 7. This class does not check that the type matches the WMI property;
                // that is left to the ManagementObject indexer.
                ManagementObject[nameof(AnonymousRequests)] = value;
            }
        }

        /// <summary>
        /// The getter returns one stored sample, not a per-second figure. A rate needs two reads
        /// taken at different times: the change in this value divided by the elapsed time, where
        /// elapsed time is the change in Timestamp_PerfTime over Frequency_PerfTime. For example,
        /// values of 1000 then 1300 across a three-second gap give 300 / 3 = 100 per second.
        /// </summary>
        public uint? AnonymousRequestsPerSec {
            get {
                return ManagementObject[nameof(AnonymousRequestsPerSec)] as uint?;
            }
            set {
                ManagementObject[nameof(AnonymousRequestsPerSec)] = value;
            }
        }

        /// <summary>
        /// Like every other uint? counter here, a lifetime total is returned as stored, and two
        /// reads from separate wrappers are independent samples.
        /// </summary>
        public uint? ApplicationLifetimeEvents {
            get {
                return ManagementObject[nameof(ApplicationLifetimeEvents)] as uint?;
            }
            set {
                ManagementObject[nameof(ApplicationLifetimeEvents)] = value;
            }
        }

        public uint? ApplicationLifetimeEventsPerSec {
            get {
                return ManagementObject[nameof(ApplicationLifetimeEventsPerSec)] as uint?;
            }
            set {
                ManagementObject[nameof(ApplicationLifetimeEventsPerSec)] = value;
            }
        }

        /// <summary>
        /// Failure and success audit counts are separate properties. Any total or ratio between
        /// them is computed by the caller from a single wrapper's values.
        /// </summary>
        public uint? AuditFailureEventsRaised {
            get {
                return ManagementObject[nameof(AuditFailureEventsRaised)] as uint?;
            }
            set {
                ManagementObject[nameof(AuditFailureEventsRaised)] = value;
            }
        }

        public uint? AuditSuccessEventsRaised {
            get {
                return ManagementObject[nameof(AuditSuccessEventsRaised)] as uint?;
            }
            set {
                ManagementObject[nameof(AuditSuccessEventsRaised)] = value;
            }
        }

        /// <summary>
        /// Entry counts are current values as stored by WMI. Reading the property twice on the same
        /// wrapper returns the same held value unless a setter changed it in between.
        /// </summary>
        public uint? CacheAPIEntries {
            get {
                return ManagementObject[nameof(CacheAPIEntries)] as uint?;
            }
            set {
                ManagementObject[nameof(CacheAPIEntries)] = value;
            }
        }

        /// <summary>
        /// This property holds only the numerator of a ratio, and CacheAPIHitRatio_Base holds its
        /// denominator. Read both from the same wrapper so they belong together. For example, 45
        /// here with a base of 60 gives 45 / 60 = 0.75, shown as 75%.
        /// </summary>
        public uint? CacheAPIHitRatio {
            get {
                return ManagementObject[nameof(CacheAPIHitRatio)] as uint?;
            }
            set {
                ManagementObject[nameof(CacheAPIHitRatio)] = value;
            }
        }

        /// <summary>
        /// A base of 0 leaves no defined ratio, and a null from the cast means the value is absent.
        /// Callers should test for both before dividing.
        /// </summary>
        public uint? CacheAPIHitRatio_Base {
            get {
                return ManagementObject[nameof(CacheAPIHitRatio_Base)] as uint?;
            }
            set {
                ManagementObject[nameof(CacheAPIHitRatio_Base)] = value;
            }
        }

        public uint? CacheAPIHits {
            get {
                return ManagementObject[nameof(CacheAPIHits)] as uint?;
            }
            set {
                ManagementObject[nameof(CacheAPIHits)] = value;
            }
        }

        public uint? CacheAPIMisses {
            get {
                return ManagementObject[nameof(CacheAPIMisses)] as uint?;
            }
            set {
                ManagementObject[nameof(CacheAPIMisses)] = value;
            }
        }

        public uint? CacheAPITrims {
            get {
                return ManagementObject[nameof(CacheAPITrims)] as uint?;
            }
            set {
                ManagementObject[nameof(CacheAPITrims)] = value;
            }
        }

        /// <summary>
        /// The getter returns the stored value unchanged even though the name says rate. Any
        /// per-second figure has to be derived by the caller from two samples and their timestamps.
        /// </summary>
        public uint? CacheAPITurnoverRate {
            get {
                return ManagementObject[nameof(CacheAPITurnoverRate)] as uint?;
            }
            set {
                ManagementObject[nameof(CacheAPITurnoverRate)] = value;
            }
        }

        /// <summary>
        /// The getter does not return a 0 to 100 value. It returns the stored numerator, and the
        /// percentage is this value divided by CachePercentMachineMemoryLimitUsed_Base, times 100.
        /// For example, 30 over 120 gives 25%.
        /// </summary>
        public uint? CachePercentMachineMemoryLimitUsed {
            get {
                return ManagementObject[nameof(CachePercentMachineMemoryLimitUsed)] as uint?;
            }
            set {
                ManagementObject[nameof(CachePercentMachineMemoryLimitUsed)] = value;
            }
        }

        public uint? CachePercentMachineMemoryLimitUsed_Base {
            get {
                return ManagementObject[nameof(CachePercentMachineMemoryLimitUsed_Base)] as uint?;
            }
            set {
                ManagementObject[nameof(CachePercentMachineMemoryLimitUsed_Base)] = value;
            }
        }

        /// <summary>
        /// This is the same numerator and base pairing as the machine memory counter, with
        /// CachePercentProcessMemoryLimitUsed_Base as the denominator.
        /// </summary>
        public uint? CachePercentProcessMemoryLimitUsed {
            get {
                return ManagementObject[nameof(CachePercentProcessMemoryLimitUsed)] as uint?;
            }
            set {
                ManagementObject[nameof(CachePercentProcessMemoryLimitUsed)] = value;
            }
        }

        public uint? CachePercentProcessMemoryLimitUsed_Base {
            get {
                return ManagementObject[nameof(CachePercentProcessMemoryLimitUsed_Base)] as uint?;
            }
            set {
                ManagementObject[nameof(CachePercentProcessMemoryLimitUsed_Base)] = value;
            }
        }

        public uint? CacheTotalEntries {
            get {
                return ManagementObject[nameof(CacheTotalEntries)] as uint?;
            }
            set {
                ManagementObject[nameof(CacheTotalEntries)] = value;
            }
        }

        /// <summary>
        /// This is the same numerator and base pairing as CacheAPIHitRatio, with
        /// CacheTotalHitRatio_Base as the denominator.
        /// </summary>
        public uint? CacheTotalHitRatio {
            get {
                return ManagementObject[nameof(CacheTotalHitRatio)] as uint?;
            }
            set {
                ManagementObject[nameof(CacheTotalHitRatio)] = value;
            }
        }

        public uint? CacheTotalHitRatio_Base {
            get {
                return ManagementObject[nameof(CacheTotalHitRatio_Base)] as uint?;
            }
            set {
                ManagementObject[nameof(CacheTotalHitRatio_Base)] = value;
            }
        }

        public uint? CacheTotalHits {
            get {
                return ManagementObject[nameof(CacheTotalHits)] as uint?;
            }
            set {
                ManagementObject[nameof(CacheTotalHits)] = value;
            }
        }

        public uint? CacheTotalMisses {
            get {
                return ManagementObject[nameof(CacheTotalMisses)] as uint?;
            }
            set {
                ManagementObject[nameof(CacheTotalMisses)] = value;
            }
        }

        public uint? CacheTotalTrims {
            get {
                return ManagementObject[nameof(CacheTotalTrims)] as uint?;
            }
            set {
                ManagementObject[nameof(CacheTotalTrims)] = value;
            }
        }

        public uint? CacheTotalTurnoverRate {
            get {
                return ManagementObject[nameof(CacheTotalTurnoverRate)] as uint?;
            }
            set {
                ManagementObject[nameof(CacheTotalTurnoverRate)] = value;
            }
        }

        /// <summary>
        /// String properties use as string, so a missing value reads as null. There is no nullable
        /// wrapper here, so null is the only sign that the value is absent.
        /// </summary>
        public string Caption {
            get {
                return ManagementObject[nameof(Caption)] as string;
            }
            set {
                ManagementObject[nameof(Caption)] = value;
            }
        }

        public uint? CompilationsTotal {
            get {
                return ManagementObject[nameof(CompilationsTotal)] as uint?;
            }
            set {
                ManagementObject[nameof(CompilationsTotal)] = value;
            }
        }

        public uint? DebuggingRequests {
            get {
                return ManagementObject[nameof(DebuggingRequests)] as uint?;
            }
            set {
                ManagementObject[nameof(DebuggingRequests)] = value;
            }
        }

        public string Description {
            get {
                return ManagementObject[nameof(Description)] as string;
            }
            set {
                ManagementObject[nameof(Description)] = value;
            }
        }

        /// <summary>
        /// Event and error counts are each read independently. The class keeps no link between a
        /// count and its PerSec sibling.
        /// </summary>
        public uint? ErrorEventsRaised {
            get {
                return ManagementObject[nameof(ErrorEventsRaised)] as uint?;
            }
            set {
                ManagementObject[nameof(ErrorEventsRaised)] = value;
            }
        }

        public uint? ErrorEventsRaisedPerSec {
            get {
                return ManagementObject[nameof(ErrorEventsRaisedPerSec)] as uint?;
            }
            set {
                ManagementObject[nameof(ErrorEventsRaisedPerSec)] = value;
            }
        }

        public uint? ErrorsDuringCompilation {
            get {
                return ManagementObject[nameof(ErrorsDuringCompilation)] as uint?;
            }
            set {
                ManagementObject[nameof(ErrorsDuringCompilation)] = value;
            }
        }

        public uint? ErrorsDuringExecution {
            get {
                return ManagementObject[nameof(ErrorsDuringExecution)] as uint?;
            }
            set {
                ManagementObject[nameof(ErrorsDuringExecution)] = value;
            }
        }

        public uint? ErrorsDuringPreprocessing {
            get {
                return ManagementObject[nameof(ErrorsDuringPreprocessing)] as uint?;
            }
            set {
                ManagementObject[nameof(ErrorsDuringPreprocessing)] = value;
            }
        }

        public uint? ErrorsTotal {
            get {
                return ManagementObject[nameof(ErrorsTotal)] as uint?;
            }
            set {
                ManagementObject[nameof(ErrorsTotal)] = value;
            }
        }

        /// <summary>
        /// This is the PerSec partner of ErrorsTotal and follows the same two-sample rule as
        /// AnonymousRequestsPerSec. A single read is not a per-second figure.
        /// </summary>
        public uint? ErrorsTotalPerSec {
            get {
                return ManagementObject[nameof(ErrorsTotalPerSec)] as uint?;
            }
            set {
                ManagementObject[nameof(ErrorsTotalPerSec)] = value;
            }
        }

        public uint? ErrorsUnhandledDuringExecution {
            get {
                return ManagementObject[nameof(ErrorsUnhandledDuringExecution)] as uint?;
            }
            set {
                ManagementObject[nameof(ErrorsUnhandledDuringExecution)] = value;
            }
        }

        public uint? ErrorsUnhandledDuringExecutionPerSec {
            get {
                return ManagementObject[nameof(ErrorsUnhandledDuringExecutionPerSec)] as uint?;
            }
            set {
                ManagementObject[nameof(ErrorsUnhandledDuringExecutionPerSec)] = value;
            }
        }

        public uint? EventsRaised {
            get {
                return ManagementObject[nameof(EventsRaised)] as uint?;
            }
            set {
                ManagementObject[nameof(EventsRaised)] = value;
            }
        }

        public uint? EventsRaisedPerSec {
            get {
                return ManagementObject[nameof(EventsRaisedPerSec)] as uint?;
            }
            set {
                ManagementObject[nameof(EventsRaisedPerSec)] = value;
            }
        }

        public uint? FormsAuthenticationFailure {
            get {
                return ManagementObject[nameof(FormsAuthenticationFailure)] as uint?;
            }
            set {
                ManagementObject[nameof(FormsAuthenticationFailure)] = value;
            }
        }

        public uint? FormsAuthenticationSuccess {
            get {
                return ManagementObject[nameof(FormsAuthenticationSuccess)] as uint?;
            }
            set {
                ManagementObject[nameof(FormsAuthenticationSuccess)] = value;
            }
        }

        /// <summary>
        /// The Frequency properties are ulong? so that they match 64-bit WMI values. Reading them
        /// as uint? would give null, because as uint? on a boxed ulong fails. Each one gives ticks
        /// per second for its matching Timestamp property.
        /// </summary>
        public ulong? Frequency_Object {
            get {
                return ManagementObject[nameof(Frequency_Object)] as ulong?;
            }
            set {
                ManagementObject[nameof(Frequency_Object)] = value;
            }
        }

        /// <summary>
        /// This is the divisor for the time between two Timestamp_PerfTime samples. For example,
        /// 5,000,000 ticks at a frequency of 10,000,000 is half a second.
        /// </summary>
        public ulong? Frequency_PerfTime {
            get {
                return ManagementObject[nameof(Frequency_PerfTime)] as ulong?;
            }
            set {
                ManagementObject[nameof(Frequency_PerfTime)] = value;
            }
        }

        /// <summary>
        /// This frequency goes with Timestamp_Sys100NS, whose ticks are 100 nanoseconds long, so a
        /// value of 10,000,000 corresponds to one second.
        /// </summary>
        public ulong? Frequency_Sys100NS {
            get {
                return ManagementObject[nameof(Frequency_Sys100NS)] as ulong?;
            }
            set {
                ManagementObject[nameof(Frequency_Sys100NS)] = value;
            }
        }

        public uint? InfrastructureErrorEventsRaised {
            get {
                return ManagementObject[nameof(InfrastructureErrorEventsRaised)] as uint?;
            }
            set {
                ManagementObject[nameof(InfrastructureErrorEventsRaised)] = value;
            }
        }

        public uint? InfrastructureErrorEventsRaisedPerSec {
            get {
                return ManagementObject[nameof(InfrastructureErrorEventsRaisedPerSec)] as uint?;
            }
            set {
                ManagementObject[nameof(InfrastructureErrorEventsRaisedPerSec)] = value;
            }
        }

        /// <summary>
        /// The getter applies no scaling, so the unit is whatever WMI stores. As a uint?, the
        /// largest value it can return is 4,294,967,295.
        /// </summary>
        public uint? ManagedMemoryUsedestimated {
            get {
                return ManagementObject[nameof(ManagedMemoryUsedestimated)] as uint?;
            }
            set {
                ManagementObject[nameof(ManagedMemoryUsedestimated)] = value;
            }
        }

        public uint? MembershipAuthenticationFailure {
            get {
                return ManagementObject[nameof(MembershipAuthenticationFailure)] as uint?;
            }
            set {
                ManagementObject[nameof(MembershipAuthenticationFailure)] = value;
            }
        }

        public uint? MembershipAuthenticationSuccess {
            get {
                return ManagementObject[nameof(MembershipAuthenticationSuccess)] as uint?;
            }
            set {
                ManagementObject[nameof(MembershipAuthenticationSuccess)] = value;
            }
        }

        /// <summary>
        /// The query returns one object per instance of the class, and this value tells them apart.
        /// A GetInstances filter such as Name = 'abc' narrows the results to matching instances.
        /// </summary>
        public string Name {
            get {
                return ManagementObject[nameof(Name)] as string;
            }
            set {
                ManagementObject[nameof(Name)] = value;
            }
        }

        public uint? OutputCacheEntries {
            get {
                return ManagementObject[nameof(OutputCacheEntries)] as uint?;
            }
            set {
                ManagementObject[nameof(OutputCacheEntries)] = value;
            }
        }

        /// <summary>
        /// This is the numerator paired with OutputCacheHitRatio_Base. With 0 hits and a base of 0
        /// there is no defined ratio, so test the base first.
        /// </summary>
        public uint? OutputCacheHitRatio {
            get {
                return ManagementObject[nameof(OutputCacheHitRatio)] as uint?;
            }
            set {
                ManagementObject[nameof(OutputCacheHitRatio)] = value;
            }
        }

        public uint? OutputCacheHitRatio_Base {
            get {
                return ManagementObject[nameof(OutputCacheHitRatio_Base)] as uint?;
            }
            set {
                ManagementObject[nameof(OutputCacheHitRatio_Base)] = value;
            }
        }

        public uint? OutputCacheHits {
            get {
                return ManagementObject[nameof(OutputCacheHits)] as uint?;
            }
            set {
                ManagementObject[nameof(OutputCacheHits)] = value;
            }
        }

        public uint? OutputCacheMisses {
            get {
                return ManagementObject[nameof(OutputCacheMisses)] as uint?;
            }
            set {
                ManagementObject[nameof(OutputCacheMisses)] = value;
            }
        }

        public uint? OutputCacheTrims {
            get {
                return ManagementObject[nameof(OutputCacheTrims)] as uint?;
            }
            set {
                ManagementObject[nameof(OutputCacheTrims)] = value;
            }
        }

        public uint? OutputCacheTurnoverRate {
            get {
                return ManagementObject[nameof(OutputCacheTurnoverRate)] as uint?;
            }
            set {
                ManagementObject[nameof(OutputCacheTurnoverRate)] = value;
            }
        }

        /// <summary>
        /// This is the numerator over PercentManagedProcessorTimeestimated_Base. The percentage is
        /// their quotient times 100, and the getter itself never scales the value.
        /// </summary>
        public uint? PercentManagedProcessorTimeestimated {
            get {
                return ManagementObject[nameof(PercentManagedProcessorTimeestimated)] as uint?;
            }
            set {
                ManagementObject[nameof(PercentManagedProcessorTimeestimated)] = value;
            }
        }

        public uint? PercentManagedProcessorTimeestimated_Base {
            get {
                return ManagementObject[nameof(PercentManagedProcessorTimeestimated_Base)] as uint?;
            }
            set {
                ManagementObject[nameof(PercentManagedProcessorTimeestimated_Base)] = value;
            }
        }

        public uint? PipelineInstanceCount {
            get {
                return ManagementObject[nameof(PipelineInstanceCount)] as uint?;
            }
            set {
                ManagementObject[nameof(PipelineInstanceCount)] = value;
            }
        }

        /// <summary>
        /// This is a 32-bit count, so the largest value it can return is 4,294,967,295. The
        /// WebSockets variants below follow the same rule.
        /// </summary>
        public uint? RequestBytesInTotal {
            get {
                return ManagementObject[nameof(RequestBytesInTotal)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestBytesInTotal)] = value;
            }
        }

        public uint? RequestBytesInTotalWebSockets {
            get {
                return ManagementObject[nameof(RequestBytesInTotalWebSockets)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestBytesInTotalWebSockets)] = value;
            }
        }

        public uint? RequestBytesOutTotal {
            get {
                return ManagementObject[nameof(RequestBytesOutTotal)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestBytesOutTotal)] = value;
            }
        }

        public uint? RequestBytesOutTotalWebSockets {
            get {
                return ManagementObject[nameof(RequestBytesOutTotalWebSockets)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestBytesOutTotalWebSockets)] = value;
            }
        }

        public uint? RequestErrorEventsRaised {
            get {
                return ManagementObject[nameof(RequestErrorEventsRaised)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestErrorEventsRaised)] = value;
            }
        }

        public uint? RequestErrorEventsRaisedPerSec {
            get {
                return ManagementObject[nameof(RequestErrorEventsRaisedPerSec)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestErrorEventsRaisedPerSec)] = value;
            }
        }

        public uint? RequestEventsRaised {
            get {
                return ManagementObject[nameof(RequestEventsRaised)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestEventsRaised)] = value;
            }
        }

        public uint? RequestEventsRaisedPerSec {
            get {
                return ManagementObject[nameof(RequestEventsRaisedPerSec)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestEventsRaisedPerSec)] = value;
            }
        }

        /// <summary>
        /// The getter returns the stored number as is, with no time-unit conversion.
        /// </summary>
        public uint? RequestExecutionTime {
            get {
                return ManagementObject[nameof(RequestExecutionTime)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestExecutionTime)] = value;
            }
        }

        public uint? RequestsDisconnected {
            get {
                return ManagementObject[nameof(RequestsDisconnected)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestsDisconnected)] = value;
            }
        }

        public uint? RequestsExecuting {
            get {
                return ManagementObject[nameof(RequestsExecuting)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestsExecuting)] = value;
            }
        }

        public uint? RequestsExecutingWebSockets {
            get {
                return ManagementObject[nameof(RequestsExecutingWebSockets)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestsExecutingWebSockets)] = value;
            }
        }

        public uint? RequestsFailed {
            get {
                return ManagementObject[nameof(RequestsFailed)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestsFailed)] = value;
            }
        }

        public uint? RequestsFailedWebSockets {
            get {
                return ManagementObject[nameof(RequestsFailedWebSockets)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestsFailedWebSockets)] = value;
            }
        }

        public uint? RequestsInApplicationQueue {
            get {
                return ManagementObject[nameof(RequestsInApplicationQueue)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestsInApplicationQueue)] = value;
            }
        }

        public uint? RequestsNotAuthorized {
            get {
                return ManagementObject[nameof(RequestsNotAuthorized)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestsNotAuthorized)] = value;
            }
        }

        public uint? RequestsNotFound {
            get {
                return ManagementObject[nameof(RequestsNotFound)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestsNotFound)] = value;
            }
        }

        /// <summary>
        /// This follows the same two-sample rule as AnonymousRequestsPerSec; one read is not a
        /// per-second figure.
        /// </summary>
        public uint? RequestsPerSec {
            get {
                return ManagementObject[nameof(RequestsPerSec)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestsPerSec)] = value;
            }
        }

        public uint? RequestsRejected {
            get {
                return ManagementObject[nameof(RequestsRejected)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestsRejected)] = value;
            }
        }

        public uint? RequestsSucceeded {
            get {
                return ManagementObject[nameof(RequestsSucceeded)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestsSucceeded)] = value;
            }
        }

        public uint? RequestsSucceededWebSockets {
            get {
                return ManagementObject[nameof(RequestsSucceededWebSockets)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestsSucceededWebSockets)] = value;
            }
        }

        public uint? RequestsTimedOut {
            get {
                return ManagementObject[nameof(RequestsTimedOut)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestsTimedOut)] = value;
            }
        }

        public uint? RequestsTotal {
            get {
                return ManagementObject[nameof(RequestsTotal)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestsTotal)] = value;
            }
        }

        public uint? RequestsTotalWebSockets {
            get {
                return ManagementObject[nameof(RequestsTotalWebSockets)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestsTotalWebSockets)] = value;
            }
        }

        public uint? RequestWaitTime {
            get {
                return ManagementObject[nameof(RequestWaitTime)] as uint?;
            }
            set {
                ManagementObject[nameof(RequestWaitTime)] = value;
            }
        }

        public uint? SessionsAbandoned {
            get {
                return ManagementObject[nameof(SessionsAbandoned)] as uint?;
            }
            set {
                ManagementObject[nameof(SessionsAbandoned)] = value;
            }
        }

        public uint? SessionsActive {
            get {
                return ManagementObject[nameof(SessionsActive)] as uint?;
            }
            set {
                ManagementObject[nameof(SessionsActive)] = value;
            }
        }

        /// <summary>
        /// Connection totals are plain counts read like any other uint? property. Null means the
        /// value is absent or has a different type.
        /// </summary>
        public uint? SessionSQLServerconnectionstotal {
            get {
                return ManagementObject[nameof(SessionSQLServerconnectionstotal)] as uint?;
            }
            set {
                ManagementObject[nameof(SessionSQLServerconnectionstotal)] = value;
            }
        }

        public uint? SessionStateServerconnectionstotal {
            get {
                return ManagementObject[nameof(SessionStateServerconnectionstotal)] as uint?;
            }
            set {
                ManagementObject[nameof(SessionStateServerconnectionstotal)] = value;
            }
        }

        public uint? SessionsTimedOut {
            get {
                return ManagementObject[nameof(SessionsTimedOut)] as uint?;
            }
            set {
                ManagementObject[nameof(SessionsTimedOut)] = value;
            }
        }

        public uint? SessionsTotal {
            get {
                return ManagementObject[nameof(SessionsTotal)] as uint?;
            }
            set {
                ManagementObject[nameof(SessionsTotal)] = value;
            }
        }

        /// <summary>
        /// Timestamps are ulong? and should be paired with counters from the same wrapper.
        /// Combining a counter from one wrapper with a timestamp from another mixes two separate
        /// samples.
        /// </summary>
        public ulong? Timestamp_Object {
            get {
                return ManagementObject[nameof(Timestamp_Object)] as ulong?;
            }
            set {
                ManagementObject[nameof(Timestamp_Object)] = value;
            }
        }

        /// <summary>
        /// Elapsed seconds between two reads equal (later Timestamp_PerfTime minus earlier) divided
        /// by Frequency_PerfTime. For example, 30,000,000 minus 10,000,000 gives 20,000,000 ticks,
        /// which at 10,000,000 per second is 2 seconds. The subtraction is unsigned, so the later
        /// sample has to come first in it.
        /// </summary>
        public ulong? Timestamp_PerfTime {
            get {
                return ManagementObject[nameof(Timestamp_PerfTime)] as ulong?;
            }
            set {
                ManagementObject[nameof(Timestamp_PerfTime)] = value;
            }
        }

        /// <summary>
        /// This counts 100-nanosecond units, so a difference of 50,000,000 between two samples is 5
        /// seconds.
        /// </summary>
        public ulong? Timestamp_Sys100NS {
            get {
                return ManagementObject[nameof(Timestamp_Sys100NS)] as ulong?;
            }
            set {
                ManagementObject[nameof(Timestamp_Sys100NS)] = value;
            }
        }

        public uint? TransactionsAborted {
            get {
                return ManagementObject[nameof(TransactionsAborted)] as uint?;
            }
            set {
                ManagementObject[nameof(TransactionsAborted)] = value;
            }
        }

        public uint? TransactionsCommitted {
            get {
                return ManagementObject[nameof(TransactionsCommitted)] as uint?;
            }
            set {
                ManagementObject[nameof(TransactionsCommitted)] = value;
            }
        }

        public uint? TransactionsPending {
            get {
                return ManagementObject[nameof(TransactionsPending)] as uint?;
            }
            set {
                ManagementObject[nameof(TransactionsPending)] = value;
            }
        }

        /// <summary>
        /// The getter returns a stored sample despite the name; derive the per-second value from
        /// two reads and their timestamps.
        /// </summary>
        public uint? TransactionsPerSec {
            get {
                return ManagementObject[nameof(TransactionsPerSec)] as uint?;
            }
            set {
                ManagementObject[nameof(TransactionsPerSec)] = value;
            }
        }

        public uint? TransactionsTotal {
            get {
                return ManagementObject[nameof(TransactionsTotal)] as uint?;
            }
            set {
                ManagementObject[nameof(TransactionsTotal)] = value;
            }
        }

        /// <summary>
        /// As with every numeric getter, null here can mean either that WMI holds no value or that
        /// the value has another type, and the getter cannot tell the two apart.
        /// </summary>
        public uint? ViewstateMACValidationFailure {
            get {
                return ManagementObject[nameof(ViewstateMACValidationFailure)] as uint?;
            }
            set {
                ManagementObject[nameof(ViewstateMACValidationFailure)] = value;
            }
        }

        /// <summary>
        /// The constructor stores the reference only. No query, validation or copy happens, so this
        /// wrapper and any other holder of obj see each other's property writes.
        /// </summary>
        public Win32_PerfRawData_ASPNET4030319_ASPNETAppsv4030319(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// computerName defaults to ".", which WMI treats as the local machine. filter is WQL text
        /// placed after where, and connectTimeout is counted in minutes, as the TimeSpan below
        /// shows. A failed connection throws from scope.Connect before any query runs.
        /// </summary>
        public static IList<Win32_PerfRawData_ASPNET4030319_ASPNETAppsv4030319> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            // This list is always returned, so a query with no matches gives an empty list, never
            // null.
            var lst = new List<Win32_PerfRawData_ASPNET4030319_ASPNETAppsv4030319>();
            // With the default computer name the path becomes \\.\root\cimv2, and with srv1 it
            // becomes \\srv1\root\cimv2.
            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");

            // Connecting explicitly makes connection and access errors surface here, before the
            // searcher is built.
            scope.Connect();
            string queryStr = "select * from Win32_PerfRawData_ASPNET4030319_ASPNETAppsv4030319";
            // IsNullOrEmpty treats both null and "" as no filter. A whitespace-only filter is not
            // caught, so it is appended as is and the search runs with that text after where.
            if (!string.IsNullOrEmpty(filter)) {
                // The filter goes in verbatim, so the caller must supply valid WQL with its own
                // quoting. For example, Name = 'abc' yields select * from
                // Win32_PerfRawData_ASPNET4030319_ASPNETAppsv4030319 where Name = 'abc'.
                queryStr += " where " + filter;
            }

            var objectQuery = new ObjectQuery(queryStr);
            using (var objectSearcher = new ManagementObjectSearcher(scope, objectQuery)) {
                // TimeSpan takes hours, minutes and seconds, and connectTimeout fills the minutes
                // slot, so the default 20 gives a 20-minute limit and 1 gives one minute. This
                // sets the searcher's timeout rather than the Connect call's, and it is set before
                // Get so that it applies to this query.
                objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // The using block disposes the result collection when enumeration ends. By then
                // each ManagementObject taken from it is already held by its own wrapper in lst.
                using (var results = objectSearcher.Get()) {
                    // Results are added in the order WMI enumerates them; this code applies no
                    // sort or de-duplication.
                    foreach (ManagementObject obj in results) {
                        lst.Add(new Win32_PerfRawData_ASPNET4030319_ASPNETAppsv4030319(obj));
                    }
                }
            }
            // Callers get one wrapper per returned object, and each wrapper reads its properties
            // from its own object.
            return lst;
        }

    }
}
