/*
 * Wraps one WMI performance object and exposes each of its raw ESENT database counters as a typed
 * property that reads from, or writes to, the wrapped object by property name. The static
 * GetInstances method connects to the root\cimv2 namespace of a given machine, runs a WQL select
 * over the class, and wraps every returned object. The wrapped object is the only state; each
 * accessor goes through it on every call, and nothing is cached. Values are raw, so any percent,
 * average or per-second figure must be worked out by the caller from a value, its _Base partner,
 * and the Timestamp and Frequency fields.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
	/// <summary>
	/// WMI class Win32_PerfRawData_ESENT_Database
	/// root.cimv2 namespace
	/// </summary>
	public class Win32_PerfRawData_ESENT_Database {
		/// <summary>
		/// Backing store for every property below; it must be non-null before any counter is read
		/// or written, or the indexer access throws NullReferenceException.
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// String properties use an as-cast, so a missing value or a value of another type comes
		/// back as null instead of throwing.
		/// </summary>
		public string Caption {
			get {
				return ManagementObject["Caption"] as string;
			}
			set {
				// The assignment changes only the in-memory copy held by ManagementObject; nothing
				// in this class calls Put, so the change is not sent back to WMI here.
				ManagementObject["Caption"] = value;
			}
		}

		/// <summary>
		/// Nullable getters also use an as-cast, which unboxes only an exact ulong; a null value,
		/// or one boxed as uint or another integer type, yields null rather than a converted
		/// number.
		/// </summary>
		public System.Nullable<ulong> DatabaseCacheMemoryCommitted {
			get {
				return ManagementObject["DatabaseCacheMemoryCommitted"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["DatabaseCacheMemoryCommitted"] = value;
			}
		}

		/// <summary>
		/// The MB variant is its own WMI property; this class does no unit conversion between it
		/// and the byte-sized field above.
		/// </summary>
		public System.Nullable<ulong> DatabaseCacheMemoryCommittedMB {
			get {
				return ManagementObject["DatabaseCacheMemoryCommittedMB"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["DatabaseCacheMemoryCommittedMB"] = value;
			}
		}

		public System.Nullable<ulong> DatabaseCacheMemoryReserved {
			get {
				return ManagementObject["DatabaseCacheMemoryReserved"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["DatabaseCacheMemoryReserved"] = value;
			}
		}

		public System.Nullable<ulong> DatabaseCacheMemoryReservedMB {
			get {
				return ManagementObject["DatabaseCacheMemoryReservedMB"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["DatabaseCacheMemoryReservedMB"] = value;
			}
		}

		/// <summary>
		/// In raw performance data a per-second counter is a running count, so one reading is not a
		/// rate; take two samples and divide the count difference by the elapsed time from
		/// Timestamp_PerfTime and Frequency_PerfTime.
		/// </summary>
		public System.Nullable<uint> DatabaseCacheMissesPersec {
			get {
				return ManagementObject["DatabaseCacheMissesPersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["DatabaseCacheMissesPersec"] = value;
			}
		}

		/// <summary>
		/// Percent counters come as a numerator and a separate _Base denominator; the class never
		/// divides, so the caller forms value divided by base, times 100.
		/// </summary>
		public System.Nullable<uint> DatabaseCachePercentDehydrated {
			get {
				return ManagementObject["DatabaseCachePercentDehydrated"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["DatabaseCachePercentDehydrated"] = value;
			}
		}

		/// <summary>
		/// Denominator for DatabaseCachePercentDehydrated; a zero base means no percentage can be
		/// formed, and callers must check it before dividing.
		/// </summary>
		public System.Nullable<uint> DatabaseCachePercentDehydrated_Base {
			get {
				return ManagementObject["DatabaseCachePercentDehydrated_Base"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["DatabaseCachePercentDehydrated_Base"] = value;
			}
		}

		/// <summary>
		/// Worked example: a raw value of 90 with DatabaseCachePercentHit_Base of 120 gives 90 /
		/// 120 * 100 = 75 percent.
		/// </summary>
		public System.Nullable<uint> DatabaseCachePercentHit {
			get {
				return ManagementObject["DatabaseCachePercentHit"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["DatabaseCachePercentHit"] = value;
			}
		}

		public System.Nullable<uint> DatabaseCachePercentHit_Base {
			get {
				return ManagementObject["DatabaseCachePercentHit_Base"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["DatabaseCachePercentHit_Base"] = value;
			}
		}

		/// <summary>
		/// Same numerator and base pattern as DatabaseCachePercentHit, paired with the _Base
		/// property that follows.
		/// </summary>
		public System.Nullable<uint> DatabaseCachePercentHitUncorrelated {
			get {
				return ManagementObject["DatabaseCachePercentHitUncorrelated"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["DatabaseCachePercentHitUncorrelated"] = value;
			}
		}

		public System.Nullable<uint> DatabaseCachePercentHitUncorrelated_Base {
			get {
				return ManagementObject["DatabaseCachePercentHitUncorrelated_Base"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["DatabaseCachePercentHitUncorrelated_Base"] = value;
			}
		}

		/// <summary>
		/// Running request count; pair two samples as with DatabaseCacheMissesPersec to get a rate.
		/// </summary>
		public System.Nullable<uint> DatabaseCacheRequestsPersec {
			get {
				return ManagementObject["DatabaseCacheRequestsPersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["DatabaseCacheRequestsPersec"] = value;
			}
		}

		/// <summary>
		/// Byte-sized cache counters are 64-bit; reading them through a uint cast would fail, so
		/// the declared type must match the WMI type exactly.
		/// </summary>
		public System.Nullable<ulong> DatabaseCacheSize {
			get {
				return ManagementObject["DatabaseCacheSize"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["DatabaseCacheSize"] = value;
			}
		}

		public System.Nullable<ulong> DatabaseCacheSizeEffective {
			get {
				return ManagementObject["DatabaseCacheSizeEffective"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["DatabaseCacheSizeEffective"] = value;
			}
		}

		public System.Nullable<ulong> DatabaseCacheSizeEffectiveMB {
			get {
				return ManagementObject["DatabaseCacheSizeEffectiveMB"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["DatabaseCacheSizeEffectiveMB"] = value;
			}
		}

		public System.Nullable<ulong> DatabaseCacheSizeMB {
			get {
				return ManagementObject["DatabaseCacheSizeMB"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["DatabaseCacheSizeMB"] = value;
			}
		}

		public System.Nullable<ulong> DatabaseCacheSizeResident {
			get {
				return ManagementObject["DatabaseCacheSizeResident"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["DatabaseCacheSizeResident"] = value;
			}
		}

		public System.Nullable<ulong> DatabaseCacheSizeResidentMB {
			get {
				return ManagementObject["DatabaseCacheSizeResidentMB"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["DatabaseCacheSizeResidentMB"] = value;
			}
		}

		/// <summary>
		/// Returned raw as a 32-bit value; the class applies no time unit or scaling to it.
		/// </summary>
		public System.Nullable<uint> DatabaseMaintenanceDuration {
			get {
				return ManagementObject["DatabaseMaintenanceDuration"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["DatabaseMaintenanceDuration"] = value;
			}
		}

		public System.Nullable<uint> DatabaseMaintenancePagesBadChecksums {
			get {
				return ManagementObject["DatabaseMaintenancePagesBadChecksums"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["DatabaseMaintenancePagesBadChecksums"] = value;
			}
		}

		public System.Nullable<uint> DatabasePageEvictionsPersec {
			get {
				return ManagementObject["DatabasePageEvictionsPersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["DatabasePageEvictionsPersec"] = value;
			}
		}

		public System.Nullable<uint> DatabasePageFaultsPersec {
			get {
				return ManagementObject["DatabasePageFaultsPersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["DatabasePageFaultsPersec"] = value;
			}
		}

		public System.Nullable<uint> DatabasePageFaultStallsPersec {
			get {
				return ManagementObject["DatabasePageFaultStallsPersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["DatabasePageFaultStallsPersec"] = value;
			}
		}

		/// <summary>
		/// Plain count at the moment of the query, not a rate, so one sample is enough.
		/// </summary>
		public System.Nullable<uint> DefragmentationTasks {
			get {
				return ManagementObject["DefragmentationTasks"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["DefragmentationTasks"] = value;
			}
		}

		public System.Nullable<uint> DefragmentationTasksPending {
			get {
				return ManagementObject["DefragmentationTasksPending"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["DefragmentationTasksPending"] = value;
			}
		}

		public string Description {
			get {
				return ManagementObject["Description"] as string;
			}
			set {
				ManagementObject["Description"] = value;
			}
		}

		/// <summary>
		/// Frequency fields give ticks per second for the matching Timestamp fields and act as the
		/// divisors when turning timestamp differences into seconds.
		/// </summary>
		public System.Nullable<ulong> Frequency_Object {
			get {
				return ManagementObject["Frequency_Object"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["Frequency_Object"] = value;
			}
		}

		/// <summary>
		/// Ticks per second of Timestamp_PerfTime; used as the divisor in the per-second rate
		/// worked example at Timestamp_PerfTime.
		/// </summary>
		public System.Nullable<ulong> Frequency_PerfTime {
			get {
				return ManagementObject["Frequency_PerfTime"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["Frequency_PerfTime"] = value;
			}
		}

		/// <summary>
		/// Companion frequency for Timestamp_Sys100NS, whose name marks a 100-nanosecond time base.
		/// </summary>
		public System.Nullable<ulong> Frequency_Sys100NS {
			get {
				return ManagementObject["Frequency_Sys100NS"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["Frequency_Sys100NS"] = value;
			}
		}

		/// <summary>
		/// Average latency is a 64-bit numerator paired with a 32-bit _Base count; for example 600
		/// with a base of 4 gives 600 / 4 = 150 in the counter's tick units, which
		/// Frequency_PerfTime can turn into seconds.
		/// </summary>
		public System.Nullable<ulong> IODatabaseReadsAttachedAverageLatency {
			get {
				return ManagementObject["IODatabaseReadsAttachedAverageLatency"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["IODatabaseReadsAttachedAverageLatency"] = value;
			}
		}

		/// <summary>
		/// The base is declared uint while its numerator is ulong, so each side must be read
		/// through its own property type.
		/// </summary>
		public System.Nullable<uint> IODatabaseReadsAttachedAverageLatency_Base {
			get {
				return ManagementObject["IODatabaseReadsAttachedAverageLatency_Base"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["IODatabaseReadsAttachedAverageLatency_Base"] = value;
			}
		}

		/// <summary>
		/// Running read count for the attached case; difference two samples to get reads per
		/// second.
		/// </summary>
		public System.Nullable<uint> IODatabaseReadsAttachedPersec {
			get {
				return ManagementObject["IODatabaseReadsAttachedPersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["IODatabaseReadsAttachedPersec"] = value;
			}
		}

		public System.Nullable<ulong> IODatabaseReadsAverageLatency {
			get {
				return ManagementObject["IODatabaseReadsAverageLatency"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["IODatabaseReadsAverageLatency"] = value;
			}
		}

		public System.Nullable<uint> IODatabaseReadsAverageLatency_Base {
			get {
				return ManagementObject["IODatabaseReadsAverageLatency_Base"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["IODatabaseReadsAverageLatency_Base"] = value;
			}
		}

		public System.Nullable<uint> IODatabaseReadsPersec {
			get {
				return ManagementObject["IODatabaseReadsPersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["IODatabaseReadsPersec"] = value;
			}
		}

		/// <summary>
		/// Recovery latency follows the same numerator and base pairing as the attached and overall
		/// read latencies above.
		/// </summary>
		public System.Nullable<ulong> IODatabaseReadsRecoveryAverageLatency {
			get {
				return ManagementObject["IODatabaseReadsRecoveryAverageLatency"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["IODatabaseReadsRecoveryAverageLatency"] = value;
			}
		}

		public System.Nullable<uint> IODatabaseReadsRecoveryAverageLatency_Base {
			get {
				return ManagementObject["IODatabaseReadsRecoveryAverageLatency_Base"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["IODatabaseReadsRecoveryAverageLatency_Base"] = value;
			}
		}

		public System.Nullable<uint> IODatabaseReadsRecoveryPersec {
			get {
				return ManagementObject["IODatabaseReadsRecoveryPersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["IODatabaseReadsRecoveryPersec"] = value;
			}
		}

		/// <summary>
		/// Write-side latency uses the same layout as reads: a ulong numerator, a uint _Base, and a
		/// separate Persec count.
		/// </summary>
		public System.Nullable<ulong> IODatabaseWritesAttachedAverageLatency {
			get {
				return ManagementObject["IODatabaseWritesAttachedAverageLatency"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["IODatabaseWritesAttachedAverageLatency"] = value;
			}
		}

		public System.Nullable<uint> IODatabaseWritesAttachedAverageLatency_Base {
			get {
				return ManagementObject["IODatabaseWritesAttachedAverageLatency_Base"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["IODatabaseWritesAttachedAverageLatency_Base"] = value;
			}
		}

		public System.Nullable<uint> IODatabaseWritesAttachedPersec {
			get {
				return ManagementObject["IODatabaseWritesAttachedPersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["IODatabaseWritesAttachedPersec"] = value;
			}
		}

		public System.Nullable<ulong> IODatabaseWritesAverageLatency {
			get {
				return ManagementObject["IODatabaseWritesAverageLatency"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["IODatabaseWritesAverageLatency"] = value;
			}
		}

		public System.Nullable<uint> IODatabaseWritesAverageLatency_Base {
			get {
				return ManagementObject["IODatabaseWritesAverageLatency_Base"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["IODatabaseWritesAverageLatency_Base"] = value;
			}
		}

		public System.Nullable<uint> IODatabaseWritesPersec {
			get {
				return ManagementObject["IODatabaseWritesPersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["IODatabaseWritesPersec"] = value;
			}
		}

		public System.Nullable<ulong> IODatabaseWritesRecoveryAverageLatency {
			get {
				return ManagementObject["IODatabaseWritesRecoveryAverageLatency"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["IODatabaseWritesRecoveryAverageLatency"] = value;
			}
		}

		public System.Nullable<uint> IODatabaseWritesRecoveryAverageLatency_Base {
			get {
				return ManagementObject["IODatabaseWritesRecoveryAverageLatency_Base"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["IODatabaseWritesRecoveryAverageLatency_Base"] = value;
			}
		}

		public System.Nullable<uint> IODatabaseWritesRecoveryPersec {
			get {
				return ManagementObject["IODatabaseWritesRecoveryPersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["IODatabaseWritesRecoveryPersec"] = value;
			}
		}

		/// <summary>
		/// Log I/O latency follows the same numerator and base layout as database I/O latency.
		/// </summary>
		public System.Nullable<ulong> IOLogReadsAverageLatency {
			get {
				return ManagementObject["IOLogReadsAverageLatency"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["IOLogReadsAverageLatency"] = value;
			}
		}

		public System.Nullable<uint> IOLogReadsAverageLatency_Base {
			get {
				return ManagementObject["IOLogReadsAverageLatency_Base"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["IOLogReadsAverageLatency_Base"] = value;
			}
		}

		public System.Nullable<uint> IOLogReadsPersec {
			get {
				return ManagementObject["IOLogReadsPersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["IOLogReadsPersec"] = value;
			}
		}

		public System.Nullable<ulong> IOLogWritesAverageLatency {
			get {
				return ManagementObject["IOLogWritesAverageLatency"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["IOLogWritesAverageLatency"] = value;
			}
		}

		public System.Nullable<uint> IOLogWritesAverageLatency_Base {
			get {
				return ManagementObject["IOLogWritesAverageLatency_Base"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["IOLogWritesAverageLatency_Base"] = value;
			}
		}

		public System.Nullable<uint> IOLogWritesPersec {
			get {
				return ManagementObject["IOLogWritesPersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["IOLogWritesPersec"] = value;
			}
		}

		/// <summary>
		/// Byte counts per second are raw 32-bit running totals here, so a difference between two
		/// samples can cross a wrap of the uint range and must be handled by the caller.
		/// </summary>
		public System.Nullable<uint> LogBytesGeneratedPersec {
			get {
				return ManagementObject["LogBytesGeneratedPersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["LogBytesGeneratedPersec"] = value;
			}
		}

		public System.Nullable<uint> LogBytesWritePersec {
			get {
				return ManagementObject["LogBytesWritePersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["LogBytesWritePersec"] = value;
			}
		}

		public System.Nullable<uint> LogRecordStallsPersec {
			get {
				return ManagementObject["LogRecordStallsPersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["LogRecordStallsPersec"] = value;
			}
		}

		/// <summary>
		/// Instantaneous count of waiting threads at query time, not a rate.
		/// </summary>
		public System.Nullable<uint> LogThreadsWaiting {
			get {
				return ManagementObject["LogThreadsWaiting"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["LogThreadsWaiting"] = value;
			}
		}

		public System.Nullable<uint> LogWritesPersec {
			get {
				return ManagementObject["LogWritesPersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["LogWritesPersec"] = value;
			}
		}

		/// <summary>
		/// Instance name of the counter set; a filter such as Name = 'x' passed to GetInstances
		/// narrows the query to one instance.
		/// </summary>
		public string Name {
			get {
				return ManagementObject["Name"] as string;
			}
			set {
				ManagementObject["Name"] = value;
			}
		}

		public System.Nullable<uint> SessionsInUse {
			get {
				return ManagementObject["SessionsInUse"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["SessionsInUse"] = value;
			}
		}

		/// <summary>
		/// Another percent pair: divide by SessionsPercentUsed_Base and multiply by 100, checking
		/// for a zero base first.
		/// </summary>
		public System.Nullable<uint> SessionsPercentUsed {
			get {
				return ManagementObject["SessionsPercentUsed"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["SessionsPercentUsed"] = value;
			}
		}

		public System.Nullable<uint> SessionsPercentUsed_Base {
			get {
				return ManagementObject["SessionsPercentUsed_Base"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["SessionsPercentUsed_Base"] = value;
			}
		}

		public System.Nullable<uint> TableClosesPersec {
			get {
				return ManagementObject["TableClosesPersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["TableClosesPersec"] = value;
			}
		}

		public System.Nullable<uint> TableOpenCacheHitsPersec {
			get {
				return ManagementObject["TableOpenCacheHitsPersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["TableOpenCacheHitsPersec"] = value;
			}
		}

		public System.Nullable<uint> TableOpenCacheMissesPersec {
			get {
				return ManagementObject["TableOpenCacheMissesPersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["TableOpenCacheMissesPersec"] = value;
			}
		}

		/// <summary>
		/// Table open cache hit percent, formed the same way from this value and
		/// TableOpenCachePercentHit_Base.
		/// </summary>
		public System.Nullable<uint> TableOpenCachePercentHit {
			get {
				return ManagementObject["TableOpenCachePercentHit"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["TableOpenCachePercentHit"] = value;
			}
		}

		public System.Nullable<uint> TableOpenCachePercentHit_Base {
			get {
				return ManagementObject["TableOpenCachePercentHit_Base"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["TableOpenCachePercentHit_Base"] = value;
			}
		}

		public System.Nullable<uint> TableOpensPersec {
			get {
				return ManagementObject["TableOpensPersec"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["TableOpensPersec"] = value;
			}
		}

		/// <summary>
		/// Current number of open tables at query time, read once with no sampling needed.
		/// </summary>
		public System.Nullable<uint> TablesOpen {
			get {
				return ManagementObject["TablesOpen"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["TablesOpen"] = value;
			}
		}

		/// <summary>
		/// Timestamp fields record when the sample was taken, each in the units of its matching
		/// Frequency field.
		/// </summary>
		public System.Nullable<ulong> Timestamp_Object {
			get {
				return ManagementObject["Timestamp_Object"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["Timestamp_Object"] = value;
			}
		}

		/// <summary>
		/// Rate example: counts 1000 then 1500 with Timestamp_PerfTime moving by 20,000,000 at a
		/// Frequency_PerfTime of 10,000,000 span 2 seconds, giving (1500 - 1000) / 2 = 250 per
		/// second.
		/// </summary>
		public System.Nullable<ulong> Timestamp_PerfTime {
			get {
				return ManagementObject["Timestamp_PerfTime"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["Timestamp_PerfTime"] = value;
			}
		}

		/// <summary>
		/// System-time timestamp measured in 100-nanosecond units, paired with Frequency_Sys100NS.
		/// </summary>
		public System.Nullable<ulong> Timestamp_Sys100NS {
			get {
				return ManagementObject["Timestamp_Sys100NS"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["Timestamp_Sys100NS"] = value;
			}
		}

		/// <summary>
		/// Count at query time, read directly without a base or a second sample.
		/// </summary>
		public System.Nullable<uint> VersionBucketsAllocated {
			get {
				return ManagementObject["VersionBucketsAllocated"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["VersionBucketsAllocated"] = value;
			}
		}

		/// <summary>
		/// Stores the object as given with no null check; a null argument only fails later, when a
		/// property is accessed.
		/// </summary>
		public Win32_PerfRawData_ESENT_Database(System.Management.ManagementObject obj) {
			ManagementObject = obj;
		}

		/// <summary>
		/// Runs a WQL query on the named machine and returns one wrapper per result, or an empty
		/// list when nothing matches; connection or query failures surface as exceptions from
		/// System.Management.
		/// </summary>
		public static IList<Win32_PerfRawData_ESENT_Database> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var instances = new List<Win32_PerfRawData_ESENT_Database>();
			// Builds a path such as \\.\root\cimv2, where the default "." addresses the local
			// machine.
			var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// Connecting explicitly before building the searcher makes connection errors surface
			// here rather than during enumeration.
			scope.Connect();
			string queryString = "select * from Win32_PerfRawData_ESENT_Database";
			// A null or empty filter leaves the query unfiltered and returns every instance.
			if (!string.IsNullOrEmpty(filter)) {
				// The filter text is appended as-is after "where", so it must be a complete WQL
				// condition such as Name = 'x'.
				queryString = queryString + " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query)) {
				// TimeSpan(0, connectTimeout, 0) reads the argument as minutes, so the default of
				// 20 sets a 20-minute timeout on the search operation rather than on the earlier
				// Connect call.
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

				// The result collection is disposed after enumeration, while the wrappers keep
				// references to the objects it yielded.
				using (var results = searcher.Get()) {
					// Each result object is wrapped directly, so later property reads see the
					// values captured by this query, not live counters.
					foreach (ManagementObject obj in results) {
						instances.Add(new Win32_PerfRawData_ESENT_Database(obj));
					}
				}
			}
			// The list is returned in the order in which the searcher yielded the results.
			return instances;
		}
	}
}
