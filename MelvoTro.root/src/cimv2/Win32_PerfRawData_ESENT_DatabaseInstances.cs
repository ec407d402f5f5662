/*
 * Wraps instances of the WMI class Win32_PerfRawData_ESENT_DatabaseInstances from root\cimv2,
 * exposing each raw counter as a typed property over one ManagementObject. GetInstances connects
 * to the named machine, runs a WQL select with an optional where clause, and wraps every returned
 * object in enumeration order. The properties hold no state of their own: each get indexes the
 * wrapped object by name, and each set writes into it in memory only, since nothing here calls
 * Put. Values are exposed unprocessed, so turning them into rates, averages or percentages is left
 * to the caller, using the paired _Base, Frequency_ and Timestamp_ values.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
    public class Win32_PerfRawData_ESENT_DatabaseInstances {
        /// <summary>
        /// This is the single piece of state, and every accessor reads through it. It must be set
        /// to a non-null object before use, and assigning a different object retargets all
        /// properties at once.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Caption, Description and Name are read with as string, so a missing value gives null
        /// instead of an exception.
        /// </summary>
        public string Caption {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        /// <summary>
        /// Counters named Persec hold a running raw count here, not a per-second figure, and a rate
        /// comes from two samples. For example, readings of 1000 then 1600, with Timestamp_PerfTime
        /// advancing by twice Frequency_PerfTime, give (1600 - 1000) / 2 = 300 per second.
        /// </summary>
        public uint? DatabaseCacheMissesPersec {
            get { return ManagementObject["DatabaseCacheMissesPersec"] as uint?; }
            set { ManagementObject["DatabaseCacheMissesPersec"] = value; }
        }
        /// <summary>
        /// This value is only one half of a percentage; DatabaseCachePercentHit_Base supplies the
        /// other half. The class never combines the two, and a null in either, or a zero base,
        /// leaves the ratio undefined.
        /// </summary>
        public uint? DatabaseCachePercentHit {
            get { return ManagementObject["DatabaseCachePercentHit"] as uint?; }
            set { ManagementObject["DatabaseCachePercentHit"] = value; }
        }
        /// <summary>
        /// Each _Base property is the denominator for the counter with the same prefix. Callers
        /// must check it for null and zero before dividing.
        /// </summary>
        public uint? DatabaseCachePercentHit_Base {
            get { return ManagementObject["DatabaseCachePercentHit_Base"] as uint?; }
            set { ManagementObject["DatabaseCachePercentHit_Base"] = value; }
        }
        public uint? DatabaseCachePercentHitUncorrelated {
            get { return ManagementObject["DatabaseCachePercentHitUncorrelated"] as uint?; }
            set { ManagementObject["DatabaseCachePercentHitUncorrelated"] = value; }
        }
        public uint? DatabaseCachePercentHitUncorrelated_Base {
            get { return ManagementObject["DatabaseCachePercentHitUncorrelated_Base"] as uint?; }
            set { ManagementObject["DatabaseCachePercentHitUncorrelated_Base"] = value; }
        }
        public uint? DatabaseCacheRequestsPersec {
            get { return ManagementObject["DatabaseCacheRequestsPersec"] as uint?; }
            set { ManagementObject["DatabaseCacheRequestsPersec"] = value; }
        }
        /// <summary>
        /// DatabaseCacheSizeMB is read as ulong?, while its neighbours are uint?. The as-cast
        /// succeeds only when the boxed value has exactly the declared type, so changing a declared
        /// type without matching the WMI value makes the property read null.
        /// </summary>
        public ulong? DatabaseCacheSizeMB {
            get { return ManagementObject["DatabaseCacheSizeMB"] as ulong?; }
            set { ManagementObject["DatabaseCacheSizeMB"] = value; }
        }
        /// <summary>
        /// The maintenance and defragmentation counters are plain uint? reads with the same
        /// null-on-mismatch behaviour. None of them is checked, scaled or adjusted here.
        /// </summary>
        public uint? DatabaseMaintenanceDuration {
            get { return ManagementObject["DatabaseMaintenanceDuration"] as uint?; }
            set { ManagementObject["DatabaseMaintenanceDuration"] = value; }
        }
        public uint? DatabaseMaintenancePagesBadChecksums {
            get { return ManagementObject["DatabaseMaintenancePagesBadChecksums"] as uint?; }
            set { ManagementObject["DatabaseMaintenancePagesBadChecksums"] = value; }
        }
        public uint? DefragmentationTasks {
            get { return ManagementObject["DefragmentationTasks"] as uint?; }
            set { ManagementObject["DefragmentationTasks"] = value; }
        }
        public uint? DefragmentationTasksPending {
            get { return ManagementObject["DefragmentationTasksPending"] as uint?; }
            set { ManagementObject["DefragmentationTasksPending"] = value; }
        }
        public string Description {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        /// <summary>
        /// Frequency_ and Timestamp_ values are the clocks that raw counters are measured against.
        /// A Timestamp_PerfTime difference divided by Frequency_PerfTime gives elapsed seconds; for
        /// example, a difference of 20,000,000 at a frequency of 10,000,000 is 2 seconds.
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
        /// <summary>
        /// Average-latency values are 64-bit while their _Base counts are 32-bit. An average comes
        /// from the change in this value divided by the change in
        /// IODatabaseReadsAttachedAverageLatency_Base between two samples, so a base change of zero
        /// means no reads completed in between.
        /// </summary>
        public ulong? IODatabaseReadsAttachedAverageLatency {
            get { return ManagementObject["IODatabaseReadsAttachedAverageLatency"] as ulong?; }
            set { ManagementObject["IODatabaseReadsAttachedAverageLatency"] = value; }
        }
        /// <summary>
        /// This base is read as uint?, even though its numerator is ulong?, so each half of the
        /// pair must be cast to its own type before arithmetic.
        /// </summary>
        public uint? IODatabaseReadsAttachedAverageLatency_Base {
            get { return ManagementObject["IODatabaseReadsAttachedAverageLatency_Base"] as uint?; }
            set { ManagementObject["IODatabaseReadsAttachedAverageLatency_Base"] = value; }
        }
        /// <summary>
        /// The read and write Persec counters follow the same two-sample rate rule as
        /// DatabaseCacheMissesPersec.
        /// </summary>
        public uint? IODatabaseReadsAttachedPersec {
            get { return ManagementObject["IODatabaseReadsAttachedPersec"] as uint?; }
            set { ManagementObject["IODatabaseReadsAttachedPersec"] = value; }
        }
        public ulong? IODatabaseReadsAverageLatency {
            get { return ManagementObject["IODatabaseReadsAverageLatency"] as ulong?; }
            set { ManagementObject["IODatabaseReadsAverageLatency"] = value; }
        }
        public uint? IODatabaseReadsAverageLatency_Base {
            get { return ManagementObject["IODatabaseReadsAverageLatency_Base"] as uint?; }
            set { ManagementObject["IODatabaseReadsAverageLatency_Base"] = value; }
        }
        public uint? IODatabaseReadsPersec {
            get { return ManagementObject["IODatabaseReadsPersec"] as uint?; }
            set { ManagementObject["IODatabaseReadsPersec"] = value; }
        }
        /// <summary>
        /// The value-plus-_Base layout repeats for attached, total and recovery reads, and again
        /// for writes below. When editing, keep each numerator, its base and its string key in
        /// step.
        /// </summary>
        public ulong? IODatabaseReadsRecoveryAverageLatency {
            get { return ManagementObject["IODatabaseReadsRecoveryAverageLatency"] as ulong?; }
            set { ManagementObject["IODatabaseReadsRecoveryAverageLatency"] = value; }
        }
        public uint? IODatabaseReadsRecoveryAverageLatency_Base {
            get { return ManagementObject["IODatabaseReadsRecoveryAverageLatency_Base"] as uint?; }
            set { ManagementObject["IODatabaseReadsRecoveryAverageLatency_Base"] = value; }
        }
        public uint? IODatabaseReadsRecoveryPersec {
            get { return ManagementObject["IODatabaseReadsRecoveryPersec"] as uint?; }
            set { ManagementObject["IODatabaseReadsRecoveryPersec"] = value; }
        }
        public ulong? IODatabaseWritesAttachedAverageLatency {
            get { return ManagementObject["IODatabaseWritesAttachedAverageLatency"] as ulong?; }
            set { ManagementObject["IODatabaseWritesAttachedAverageLatency"] = value; }
        }
        public uint? IODatabaseWritesAttachedAverageLatency_Base {
            get { return ManagementObject["IODatabaseWritesAttachedAverageLatency_Base"] as uint?; }
            set { ManagementObject["IODatabaseWritesAttachedAverageLatency_Base"] = value; }
        }
        public uint? IODatabaseWritesAttachedPersec {
            get { return ManagementObject["IODatabaseWritesAttachedPersec"] as uint?; }
            set { ManagementObject["IODatabaseWritesAttachedPersec"] = value; }
        }
        public ulong? IODatabaseWritesAverageLatency {
            get { return ManagementObject["IODatabaseWritesAverageLatency"] as ulong?; }
            set { ManagementObject["IODatabaseWritesAverageLatency"] = value; }
        }
        public uint? IODatabaseWritesAverageLatency_Base {
            get { return ManagementObject["IODatabaseWritesAverageLatency_Base"] as uint?; }
            set { ManagementObject["IODatabaseWritesAverageLatency_Base"] = value; }
        }
        public uint? IODatabaseWritesPersec {
            get { return ManagementObject["IODatabaseWritesPersec"] as uint?; }
            set { ManagementObject["IODatabaseWritesPersec"] = value; }
        }
        public ulong? IODatabaseWritesRecoveryAverageLatency {
            get { return ManagementObject["IODatabaseWritesRecoveryAverageLatency"] as ulong?; }
            set { ManagementObject["IODatabaseWritesRecoveryAverageLatency"] = value; }
        }
        public uint? IODatabaseWritesRecoveryAverageLatency_Base {
            get { return ManagementObject["IODatabaseWritesRecoveryAverageLatency_Base"] as uint?; }
            set { ManagementObject["IODatabaseWritesRecoveryAverageLatency_Base"] = value; }
        }
        public uint? IODatabaseWritesRecoveryPersec {
            get { return ManagementObject["IODatabaseWritesRecoveryPersec"] as uint?; }
            set { ManagementObject["IODatabaseWritesRecoveryPersec"] = value; }
        }
        /// <summary>
        /// Log read and write latencies use the same pairing as the database IO latencies: a 64-bit
        /// value over a 32-bit _Base.
        /// </summary>
        public ulong? IOLogReadsAverageLatency {
            get { return ManagementObject["IOLogReadsAverageLatency"] as ulong?; }
            set { ManagementObject["IOLogReadsAverageLatency"] = value; }
        }
        public uint? IOLogReadsAverageLatency_Base {
            get { return ManagementObject["IOLogReadsAverageLatency_Base"] as uint?; }
            set { ManagementObject["IOLogReadsAverageLatency_Base"] = value; }
        }
        public uint? IOLogReadsPersec {
            get { return ManagementObject["IOLogReadsPersec"] as uint?; }
            set { ManagementObject["IOLogReadsPersec"] = value; }
        }
        public ulong? IOLogWritesAverageLatency {
            get { return ManagementObject["IOLogWritesAverageLatency"] as ulong?; }
            set { ManagementObject["IOLogWritesAverageLatency"] = value; }
        }
        public uint? IOLogWritesAverageLatency_Base {
            get { return ManagementObject["IOLogWritesAverageLatency_Base"] as uint?; }
            set { ManagementObject["IOLogWritesAverageLatency_Base"] = value; }
        }
        public uint? IOLogWritesPersec {
            get { return ManagementObject["IOLogWritesPersec"] as uint?; }
            set { ManagementObject["IOLogWritesPersec"] = value; }
        }
        /// <summary>
        /// Byte and write counts for the log are 32-bit raw counters. When one wraps past
        /// uint.MaxValue between two samples, a plain subtraction of the later sample from the
        /// earlier one underflows.
        /// </summary>
        public uint? LogBytesGeneratedPersec {
            get { return ManagementObject["LogBytesGeneratedPersec"] as uint?; }
            set { ManagementObject["LogBytesGeneratedPersec"] = value; }
        }
        public uint? LogBytesWritePersec {
            get { return ManagementObject["LogBytesWritePersec"] as uint?; }
            set { ManagementObject["LogBytesWritePersec"] = value; }
        }
        /// <summary>
        /// The string key must match the WMI property name character for character. Editing the key
        /// alone would stop the getter finding this value.
        /// </summary>
        public uint? LogCheckpointDepthasaPercentofTarget {
            get { return ManagementObject["LogCheckpointDepthasaPercentofTarget"] as uint?; }
            set { ManagementObject["LogCheckpointDepthasaPercentofTarget"] = value; }
        }
        public uint? LogCheckpointDepthasaPercentofTarget_Base {
            get { return ManagementObject["LogCheckpointDepthasaPercentofTarget_Base"] as uint?; }
            set { ManagementObject["LogCheckpointDepthasaPercentofTarget_Base"] = value; }
        }
        /// <summary>
        /// Generation and checkpoint-depth values are plain uint? reads with no _Base paired to
        /// them.
        /// </summary>
        public uint? LogFileCurrentGeneration {
            get { return ManagementObject["LogFileCurrentGeneration"] as uint?; }
            set { ManagementObject["LogFileCurrentGeneration"] = value; }
        }
        public uint? LogFilesGenerated {
            get { return ManagementObject["LogFilesGenerated"] as uint?; }
            set { ManagementObject["LogFilesGenerated"] = value; }
        }
        public uint? LogFilesGeneratedPrematurely {
            get { return ManagementObject["LogFilesGeneratedPrematurely"] as uint?; }
            set { ManagementObject["LogFilesGeneratedPrematurely"] = value; }
        }
        public uint? LogGenerationCheckpointDepth {
            get { return ManagementObject["LogGenerationCheckpointDepth"] as uint?; }
            set { ManagementObject["LogGenerationCheckpointDepth"] = value; }
        }
        public uint? LogGenerationCheckpointDepthMax {
            get { return ManagementObject["LogGenerationCheckpointDepthMax"] as uint?; }
            set { ManagementObject["LogGenerationCheckpointDepthMax"] = value; }
        }
        public uint? LogGenerationCheckpointDepthTarget {
            get { return ManagementObject["LogGenerationCheckpointDepthTarget"] as uint?; }
            set { ManagementObject["LogGenerationCheckpointDepthTarget"] = value; }
        }
        public uint? LogGenerationLossResiliencyDepth {
            get { return ManagementObject["LogGenerationLossResiliencyDepth"] as uint?; }
            set { ManagementObject["LogGenerationLossResiliencyDepth"] = value; }
        }
        /// <summary>
        /// Stall, waiting-thread and log-write counters are read and written exactly like the
        /// others, with no conversion.
        /// </summary>
        public uint? LogRecordStallsPersec {
            get { return ManagementObject["LogRecordStallsPersec"] as uint?; }
            set { ManagementObject["LogRecordStallsPersec"] = value; }
        }
        public uint? LogThreadsWaiting {
            get { return ManagementObject["LogThreadsWaiting"] as uint?; }
            set { ManagementObject["LogThreadsWaiting"] = value; }
        }
        public uint? LogWritesPersec {
            get { return ManagementObject["LogWritesPersec"] as uint?; }
            set { ManagementObject["LogWritesPersec"] = value; }
        }
        /// <summary>
        /// A filter such as Name = 'x', passed to GetInstances, selects instances by this value.
        /// </summary>
        public string Name {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        /// <summary>
        /// SessionsInUse stands alone, while SessionsPercentUsed below is paired with
        /// SessionsPercentUsed_Base.
        /// </summary>
        public uint? SessionsInUse {
            get { return ManagementObject["SessionsInUse"] as uint?; }
            set { ManagementObject["SessionsInUse"] = value; }
        }
        public uint? SessionsPercentUsed {
            get { return ManagementObject["SessionsPercentUsed"] as uint?; }
            set { ManagementObject["SessionsPercentUsed"] = value; }
        }
        /// <summary>
        /// A zero or null SessionsPercentUsed_Base leaves the percentage undefined, so a caller
        /// dividing by it must check first.
        /// </summary>
        public uint? SessionsPercentUsed_Base {
            get { return ManagementObject["SessionsPercentUsed_Base"] as uint?; }
            set { ManagementObject["SessionsPercentUsed_Base"] = value; }
        }
        public uint? StreamingBackupPagesReadPersec {
            get { return ManagementObject["StreamingBackupPagesReadPersec"] as uint?; }
            set { ManagementObject["StreamingBackupPagesReadPersec"] = value; }
        }
        public uint? TableClosesPersec {
            get { return ManagementObject["TableClosesPersec"] as uint?; }
            set { ManagementObject["TableClosesPersec"] = value; }
        }
        public uint? TableOpenCacheHitsPersec {
            get { return ManagementObject["TableOpenCacheHitsPersec"] as uint?; }
            set { ManagementObject["TableOpenCacheHitsPersec"] = value; }
        }
        public uint? TableOpenCacheMissesPersec {
            get { return ManagementObject["TableOpenCacheMissesPersec"] as uint?; }
            set { ManagementObject["TableOpenCacheMissesPersec"] = value; }
        }
        /// <summary>
        /// TableOpenCachePercentHit and its _Base form another numerator-and-denominator pair,
        /// which the caller combines in the same way as the database cache hit pair.
        /// </summary>
        public uint? TableOpenCachePercentHit {
            get { return ManagementObject["TableOpenCachePercentHit"] as uint?; }
            set { ManagementObject["TableOpenCachePercentHit"] = value; }
        }
        public uint? TableOpenCachePercentHit_Base {
            get { return ManagementObject["TableOpenCachePercentHit_Base"] as uint?; }
            set { ManagementObject["TableOpenCachePercentHit_Base"] = value; }
        }
        public uint? TableOpensPersec {
            get { return ManagementObject["TableOpensPersec"] as uint?; }
            set { ManagementObject["TableOpensPersec"] = value; }
        }
        public uint? TablesOpen {
            get { return ManagementObject["TablesOpen"] as uint?; }
            set { ManagementObject["TablesOpen"] = value; }
        }
        /// <summary>
        /// Timestamp_Object, Timestamp_PerfTime and Timestamp_Sys100NS are each meaningful only
        /// against the Frequency_ value of the same suffix.
        /// </summary>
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
        /// <summary>
        /// This last counter is a uint? read like the rest, and it has no _Base.
        /// </summary>
        public uint? Versionbucketsallocated {
            get { return ManagementObject["Versionbucketsallocated"] as uint?; }
            set { ManagementObject["Versionbucketsallocated"] = value; }
        }
        /// <summary>
        /// The constructor stores the reference without validation. A null argument surfaces only
        /// on the first property access.
        /// </summary>
        public Win32_PerfRawData_ESENT_DatabaseInstances(ManagementObject obj) { ManagementObject = obj; }
        /// <summary>
        /// The default computerName "." targets the local machine, and the default empty filter
        /// returns every instance. connectTimeout is counted in minutes.
        /// </summary>
        public static IList<Win32_PerfRawData_ESENT_DatabaseInstances> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var vals = new List<Win32_PerfRawData_ESENT_DatabaseInstances>();
            // For computerName "." the path is \\.\root\cimv2. A failed connection throws from
            // Connect before any query is built.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string query_string = @"select * from Win32_PerfRawData_ESENT_DatabaseInstances";
            // A non-empty filter is appended verbatim after " where ", so its text must already be
            // valid WQL.
            if (!string.IsNullOrEmpty(filter))
                query_string = query_string + " where " + filter;
            var query = new ObjectQuery(query_string);
            using (var searcher = new ManagementObjectSearcher(scope, query)) {
                // TimeSpan(0, connectTimeout, 0) places the argument in the minutes slot, so the
                // default of 20 allows a 20-minute query. The Connect call above does not use this
                // value.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get()) {
                    // Each enumerated object is wrapped directly, so property reads later go to
                    // the same ManagementObject that the query returned.
                    foreach (ManagementObject o in results) {
                        var val = new Win32_PerfRawData_ESENT_DatabaseInstances(o);
                        vals.Add(val);
                    }
                }
            }
            // When nothing matches, the result is an empty list, never null.
            return vals;
        }
    }
}
