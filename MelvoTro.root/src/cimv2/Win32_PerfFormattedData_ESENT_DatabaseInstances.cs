/*
 * Wraps a single WMI result object from the root\cimv2 namespace and exposes its counter values as
 * typed, nullable properties; a static method runs the query that produces these wrappers.
 * GetInstances connects to the target machine and builds a select-all WQL query with an optional
 * where clause. It then wraps each returned ManagementObject in a new instance of this class.
 * Every property reads or writes the wrapped object's indexer under a fixed property name, so all
 * state lives in that one ManagementObject and the wrapper caches nothing. The ManagementObject
 * must be assigned, through the constructor or its setter, before any other property is touched.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{    
    /// <summary>
    /// Win32_PerfFormattedData_ESENT_DatabaseInstances structure
    /// </summary>
    public class Win32_PerfFormattedData_ESENT_DatabaseInstances
    {
        /// <summary>
        /// Gets or sets the ManagementObject
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        #region PROPERTIES

        /// <summary>
        /// Caption property
        /// </summary>
        public string Caption
        {
            // The indexer returns the raw value stored under this name, and the "as string" cast
            // turns both a missing value and a value of any other type into null instead of
            // throwing. Callers must therefore treat null as "no usable value", not as an empty
            // caption.
            get { return ManagementObject["Caption"] as string; }
            // The assignment changes only the in-memory property of the wrapped ManagementObject.
            // Sending it back to WMI would need a separate Put call on that object, which this
            // class does not make.
            set { ManagementObject["Caption"] = value; }
        }

        /// <summary>
        /// DatabaseCacheMissesPersec property
        /// </summary>
        public uint? DatabaseCacheMissesPersec
        {
            // The "as uint?" cast succeeds only when the stored value is a boxed UInt32. A null
            // value gives null, and a value boxed as any other numeric type, such as UInt64 or
            // Int32, also gives null rather than being converted. For example, a boxed UInt32 of 7
            // reads as 7, but a boxed Int32 of 7 reads as null.
            get { return ManagementObject["DatabaseCacheMissesPersec"] as uint?; }
            // Assigning a null uint? boxes to a null reference, so the indexer stores null under
            // this name. A non-null value is stored as a boxed UInt32.
            set { ManagementObject["DatabaseCacheMissesPersec"] = value; }
        }

        /// <summary>
        /// DatabaseCachePercentHit property
        /// </summary>
        public uint? DatabaseCachePercentHit
        {
            // The value is passed through exactly as WMI supplies it, with no scaling or range
            // check here, so any bound on a percentage comes only from the source data.
            get { return ManagementObject["DatabaseCachePercentHit"] as uint?; }
            set { ManagementObject["DatabaseCachePercentHit"] = value; }
        }

        /// <summary>
        /// DatabaseCachePercentHitUncorrelated property
        /// </summary>
        public uint? DatabaseCachePercentHitUncorrelated
        {
            // Same exact-type rule as the other uint? getters: only a boxed UInt32 yields a value,
            // and anything else yields null.
            get { return ManagementObject["DatabaseCachePercentHitUncorrelated"] as uint?; }
            set { ManagementObject["DatabaseCachePercentHitUncorrelated"] = value; }
        }

        /// <summary>
        /// DatabaseCacheRequestsPersec property
        /// </summary>
        public uint? DatabaseCacheRequestsPersec
        {
            get { return ManagementObject["DatabaseCacheRequestsPersec"] as uint?; }
            set { ManagementObject["DatabaseCacheRequestsPersec"] = value; }
        }

        /// <summary>
        /// DatabaseCacheSizeMB property
        /// </summary>
        public ulong? DatabaseCacheSizeMB
        {
            // This counter is read as ulong?, so only a boxed UInt64 yields a value. A size stored
            // as UInt32 would read as null, so the C# type here has to match the type WMI reports
            // for this property.
            get { return ManagementObject["DatabaseCacheSizeMB"] as ulong?; }
            set { ManagementObject["DatabaseCacheSizeMB"] = value; }
        }

        /// <summary>
        /// DatabaseMaintenanceDuration property
        /// </summary>
        public uint? DatabaseMaintenanceDuration
        {
            // Read with the same exact-type cast as the other uint? counters. Null means the value
            // was absent or of a different type.
            get { return ManagementObject["DatabaseMaintenanceDuration"] as uint?; }
            set { ManagementObject["DatabaseMaintenanceDuration"] = value; }
        }

        /// <summary>
        /// DatabaseMaintenancePagesBadChecksums property
        /// </summary>
        public uint? DatabaseMaintenancePagesBadChecksums
        {
            get { return ManagementObject["DatabaseMaintenancePagesBadChecksums"] as uint?; }
            set { ManagementObject["DatabaseMaintenancePagesBadChecksums"] = value; }
        }

        /// <summary>
        /// DefragmentationTasks property
        /// </summary>
        public uint? DefragmentationTasks
        {
            // DefragmentationTasks and DefragmentationTasksPending are read independently. The
            // wrapper does not relate or compare the two values.
            get { return ManagementObject["DefragmentationTasks"] as uint?; }
            set { ManagementObject["DefragmentationTasks"] = value; }
        }

        /// <summary>
        /// DefragmentationTasksPending property
        /// </summary>
        public uint? DefragmentationTasksPending
        {
            get { return ManagementObject["DefragmentationTasksPending"] as uint?; }
            set { ManagementObject["DefragmentationTasksPending"] = value; }
        }

        /// <summary>
        /// Description property
        /// </summary>
        public string Description
        {
            // As with Caption, a non-string or missing value reads as null.
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>
        /// Frequency_Object property
        /// </summary>
        public ulong? Frequency_Object
        {
            // The three Frequency_ properties are read as ulong? and returned unchanged. No
            // arithmetic against the Timestamp_ properties happens in this class; any such
            // calculation is left to callers.
            get { return ManagementObject["Frequency_Object"] as ulong?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        /// <summary>
        /// Frequency_PerfTime property
        /// </summary>
        public ulong? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        /// <summary>
        /// Frequency_Sys100NS property
        /// </summary>
        public ulong? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        /// <summary>
        /// IODatabaseReadsAttachedAverageLatency property
        /// </summary>
        public ulong? IODatabaseReadsAttachedAverageLatency
        {
            // The latency counters in this class are typed ulong?, while the matching per-second
            // rate counters are typed uint?. Each getter's cast must keep to its own type, or a
            // present value will read as null.
            get { return ManagementObject["IODatabaseReadsAttachedAverageLatency"] as ulong?; }
            set { ManagementObject["IODatabaseReadsAttachedAverageLatency"] = value; }
        }

        /// <summary>
        /// IODatabaseReadsAttachedPersec property
        /// </summary>
        public uint? IODatabaseReadsAttachedPersec
        {
            // Same UInt32-only cast as the other per-second counters.
            get { return ManagementObject["IODatabaseReadsAttachedPersec"] as uint?; }
            set { ManagementObject["IODatabaseReadsAttachedPersec"] = value; }
        }

        /// <summary>
        /// IODatabaseReadsAverageLatency property
        /// </summary>
        public ulong? IODatabaseReadsAverageLatency
        {
            get { return ManagementObject["IODatabaseReadsAverageLatency"] as ulong?; }
            set { ManagementObject["IODatabaseReadsAverageLatency"] = value; }
        }

        /// <summary>
        /// IODatabaseReadsPersec property
        /// </summary>
        public uint? IODatabaseReadsPersec
        {
            // Reads and writes the IODatabaseReadsPersec key. That key is distinct from the
            // Attached and Recovery variants around it, so each of the three is fetched
            // separately.
            get { return ManagementObject["IODatabaseReadsPersec"] as uint?; }
            set { ManagementObject["IODatabaseReadsPersec"] = value; }
        }

        /// <summary>
        /// IODatabaseReadsRecoveryAverageLatency property
        /// </summary>
        public ulong? IODatabaseReadsRecoveryAverageLatency
        {
            get { return ManagementObject["IODatabaseReadsRecoveryAverageLatency"] as ulong?; }
            set { ManagementObject["IODatabaseReadsRecoveryAverageLatency"] = value; }
        }

        /// <summary>
        /// IODatabaseReadsRecoveryPersec property
        /// </summary>
        public uint? IODatabaseReadsRecoveryPersec
        {
            // The Recovery read and write counters follow the same nullable uint? and ulong? split
            // as the Attached ones.
            get { return ManagementObject["IODatabaseReadsRecoveryPersec"] as uint?; }
            set { ManagementObject["IODatabaseReadsRecoveryPersec"] = value; }
        }

        /// <summary>
        /// IODatabaseWritesAttachedAverageLatency property
        /// </summary>
        public ulong? IODatabaseWritesAttachedAverageLatency
        {
            get { return ManagementObject["IODatabaseWritesAttachedAverageLatency"] as ulong?; }
            set { ManagementObject["IODatabaseWritesAttachedAverageLatency"] = value; }
        }

        /// <summary>
        /// IODatabaseWritesAttachedPersec property
        /// </summary>
        public uint? IODatabaseWritesAttachedPersec
        {
            get { return ManagementObject["IODatabaseWritesAttachedPersec"] as uint?; }
            set { ManagementObject["IODatabaseWritesAttachedPersec"] = value; }
        }

        /// <summary>
        /// IODatabaseWritesAverageLatency property
        /// </summary>
        public ulong? IODatabaseWritesAverageLatency
        {
            get { return ManagementObject["IODatabaseWritesAverageLatency"] as ulong?; }
            set { ManagementObject["IODatabaseWritesAverageLatency"] = value; }
        }

        /// <summary>
        /// IODatabaseWritesPersec property
        /// </summary>
        public uint? IODatabaseWritesPersec
        {
            // The setter stores the boxed value under the same key the getter reads, so a write
            // followed by a read on the same wrapper returns the written value.
            get { return ManagementObject["IODatabaseWritesPersec"] as uint?; }
            set { ManagementObject["IODatabaseWritesPersec"] = value; }
        }

        /// <summary>
        /// IODatabaseWritesRecoveryAverageLatency property
        /// </summary>
        public ulong? IODatabaseWritesRecoveryAverageLatency
        {
            get { return ManagementObject["IODatabaseWritesRecoveryAverageLatency"] as ulong?; }
            set { ManagementObject["IODatabaseWritesRecoveryAverageLatency"] = value; }
        }

        /// <summary>
        /// IODatabaseWritesRecoveryPersec property
        /// </summary>
        public uint? IODatabaseWritesRecoveryPersec
        {
            get { return ManagementObject["IODatabaseWritesRecoveryPersec"] as uint?; }
            set { ManagementObject["IODatabaseWritesRecoveryPersec"] = value; }
        }

        /// <summary>
        /// IOLogReadsAverageLatency property
        /// </summary>
        public ulong? IOLogReadsAverageLatency
        {
            // The log-I/O latencies are read as ulong? and the log-I/O rates as uint?, which
            // mirrors the database-I/O counters above.
            get { return ManagementObject["IOLogReadsAverageLatency"] as ulong?; }
            set { ManagementObject["IOLogReadsAverageLatency"] = value; }
        }

        /// <summary>
        /// IOLogReadsPersec property
        /// </summary>
        public uint? IOLogReadsPersec
        {
            get { return ManagementObject["IOLogReadsPersec"] as uint?; }
            set { ManagementObject["IOLogReadsPersec"] = value; }
        }

        /// <summary>
        /// IOLogWritesAverageLatency property
        /// </summary>
        public ulong? IOLogWritesAverageLatency
        {
            get { return ManagementObject["IOLogWritesAverageLatency"] as ulong?; }
            set { ManagementObject["IOLogWritesAverageLatency"] = value; }
        }

        /// <summary>
        /// IOLogWritesPersec property
        /// </summary>
        public uint? IOLogWritesPersec
        {
            get { return ManagementObject["IOLogWritesPersec"] as uint?; }
            set { ManagementObject["IOLogWritesPersec"] = value; }
        }

        /// <summary>
        /// LogBytesGeneratedPersec property
        /// </summary>
        public uint? LogBytesGeneratedPersec
        {
            // The value is returned exactly as stored. No conversion between units happens in this
            // class.
            get { return ManagementObject["LogBytesGeneratedPersec"] as uint?; }
            set { ManagementObject["LogBytesGeneratedPersec"] = value; }
        }

        /// <summary>
        /// LogBytesWritePersec property
        /// </summary>
        public uint? LogBytesWritePersec
        {
            get { return ManagementObject["LogBytesWritePersec"] as uint?; }
            set { ManagementObject["LogBytesWritePersec"] = value; }
        }

        /// <summary>
        /// LogCheckpointDepthasaPercentofTarget property
        /// </summary>
        public uint? LogCheckpointDepthasaPercentofTarget
        {
            // The value is passed through unchanged, with no clamping to any percentage range.
            get { return ManagementObject["LogCheckpointDepthasaPercentofTarget"] as uint?; }
            set { ManagementObject["LogCheckpointDepthasaPercentofTarget"] = value; }
        }

        /// <summary>
        /// LogFileCurrentGeneration property
        /// </summary>
        public uint? LogFileCurrentGeneration
        {
            // LogFileCurrentGeneration and the LogGeneration* counters below are separate keys
            // read one by one. The wrapper keeps no relation between them.
            get { return ManagementObject["LogFileCurrentGeneration"] as uint?; }
            set { ManagementObject["LogFileCurrentGeneration"] = value; }
        }

        /// <summary>
        /// LogFilesGenerated property
        /// </summary>
        public uint? LogFilesGenerated
        {
            get { return ManagementObject["LogFilesGenerated"] as uint?; }
            set { ManagementObject["LogFilesGenerated"] = value; }
        }

        /// <summary>
        /// LogFilesGeneratedPrematurely property
        /// </summary>
        public uint? LogFilesGeneratedPrematurely
        {
            get { return ManagementObject["LogFilesGeneratedPrematurely"] as uint?; }
            set { ManagementObject["LogFilesGeneratedPrematurely"] = value; }
        }

        /// <summary>
        /// LogGenerationCheckpointDepth property
        /// </summary>
        public uint? LogGenerationCheckpointDepth
        {
            get { return ManagementObject["LogGenerationCheckpointDepth"] as uint?; }
            set { ManagementObject["LogGenerationCheckpointDepth"] = value; }
        }

        /// <summary>
        /// LogGenerationCheckpointDepthMax property
        /// </summary>
        public uint? LogGenerationCheckpointDepthMax
        {
            get { return ManagementObject["LogGenerationCheckpointDepthMax"] as uint?; }
            set { ManagementObject["LogGenerationCheckpointDepthMax"] = value; }
        }

        /// <summary>
        /// LogGenerationCheckpointDepthTarget property
        /// </summary>
        public uint? LogGenerationCheckpointDepthTarget
        {
            get { return ManagementObject["LogGenerationCheckpointDepthTarget"] as uint?; }
            set { ManagementObject["LogGenerationCheckpointDepthTarget"] = value; }
        }

        /// <summary>
        /// LogGenerationLossResiliencyDepth property
        /// </summary>
        public uint? LogGenerationLossResiliencyDepth
        {
            // Follows the same uint? pattern: null whenever the stored value is missing or not a
            // UInt32.
            get { return ManagementObject["LogGenerationLossResiliencyDepth"] as uint?; }
            set { ManagementObject["LogGenerationLossResiliencyDepth"] = value; }
        }

        /// <summary>
        /// LogRecordStallsPersec property
        /// </summary>
        public uint? LogRecordStallsPersec
        {
            get { return ManagementObject["LogRecordStallsPersec"] as uint?; }
            set { ManagementObject["LogRecordStallsPersec"] = value; }
        }

        /// <summary>
        /// LogThreadsWaiting property
        /// </summary>
        public uint? LogThreadsWaiting
        {
            get { return ManagementObject["LogThreadsWaiting"] as uint?; }
            set { ManagementObject["LogThreadsWaiting"] = value; }
        }

        /// <summary>
        /// LogWritesPersec property
        /// </summary>
        public uint? LogWritesPersec
        {
            get { return ManagementObject["LogWritesPersec"] as uint?; }
            set { ManagementObject["LogWritesPersec"] = value; }
        }

        /// <summary>
        /// Name property
        /// </summary>
        public string Name
        {
            // Name holds the string value that a filter such as "Name = 'x'" passed to
            // GetInstances would match against. It reads as null when absent.
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>
        /// SessionsInUse property
        /// </summary>
        public uint? SessionsInUse
        {
            // SessionsInUse and SessionsPercentUsed are read independently. Neither getter derives
            // one value from the other.
            get { return ManagementObject["SessionsInUse"] as uint?; }
            set { ManagementObject["SessionsInUse"] = value; }
        }

        /// <summary>
        /// SessionsPercentUsed property
        /// </summary>
        public uint? SessionsPercentUsed
        {
            get { return ManagementObject["SessionsPercentUsed"] as uint?; }
            set { ManagementObject["SessionsPercentUsed"] = value; }
        }

        /// <summary>
        /// StreamingBackupPagesReadPersec property
        /// </summary>
        public uint? StreamingBackupPagesReadPersec
        {
            get { return ManagementObject["StreamingBackupPagesReadPersec"] as uint?; }
            set { ManagementObject["StreamingBackupPagesReadPersec"] = value; }
        }

        /// <summary>
        /// TableClosesPersec property
        /// </summary>
        public uint? TableClosesPersec
        {
            // The table counters in this group each read their own key with the UInt32-only cast.
            get { return ManagementObject["TableClosesPersec"] as uint?; }
            set { ManagementObject["TableClosesPersec"] = value; }
        }

        /// <summary>
        /// TableOpenCacheHitsPersec property
        /// </summary>
        public uint? TableOpenCacheHitsPersec
        {
            get { return ManagementObject["TableOpenCacheHitsPersec"] as uint?; }
            set { ManagementObject["TableOpenCacheHitsPersec"] = value; }
        }

        /// <summary>
        /// TableOpenCacheMissesPersec property
        /// </summary>
        public uint? TableOpenCacheMissesPersec
        {
            get { return ManagementObject["TableOpenCacheMissesPersec"] as uint?; }
            set { ManagementObject["TableOpenCacheMissesPersec"] = value; }
        }

        /// <summary>
        /// TableOpenCachePercentHit property
        /// </summary>
        public uint? TableOpenCachePercentHit
        {
            // The percentage value is returned exactly as WMI stores it.
            get { return ManagementObject["TableOpenCachePercentHit"] as uint?; }
            set { ManagementObject["TableOpenCachePercentHit"] = value; }
        }

        /// <summary>
        /// TableOpensPersec property
        /// </summary>
        public uint? TableOpensPersec
        {
            get { return ManagementObject["TableOpensPersec"] as uint?; }
            set { ManagementObject["TableOpensPersec"] = value; }
        }

        /// <summary>
        /// TablesOpen property
        /// </summary>
        public uint? TablesOpen
        {
            get { return ManagementObject["TablesOpen"] as uint?; }
            set { ManagementObject["TablesOpen"] = value; }
        }

        /// <summary>
        /// Timestamp_Object property
        /// </summary>
        public ulong? Timestamp_Object
        {
            // The three Timestamp_ properties are read as ulong?, like the Frequency_ ones, and
            // returned without any adjustment.
            get { return ManagementObject["Timestamp_Object"] as ulong?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        /// <summary>
        /// Timestamp_PerfTime property
        /// </summary>
        public ulong? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        /// <summary>
        /// Timestamp_Sys100NS property
        /// </summary>
        public ulong? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }

        /// <summary>
        /// Versionbucketsallocated property
        /// </summary>
        public uint? Versionbucketsallocated
        {
            // Last counter in the region. Any property added here needs both a key string that
            // matches the WMI property name and a nullable type matching the stored CIM type, or
            // its getter will yield null.
            get { return ManagementObject["Versionbucketsallocated"] as uint?; }
            set { ManagementObject["Versionbucketsallocated"] = value; }
        }
        #endregion
        
        /// <summary>
        /// Initializes a new instance of the Win32_PerfFormattedData_ESENT_DatabaseInstances class.
        /// </summary>
        public Win32_PerfFormattedData_ESENT_DatabaseInstances(System.Management.ManagementObject obj)
        {
            // Stores the reference without a null check or copy. A null argument only fails later,
            // with a NullReferenceException on the first property access. Because ManagementObject
            // is a reference type, setter changes are visible to any other code holding the same
            // object.
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a collection of Win32_PerfFormattedData_ESENT_DatabaseInstances instances
        /// </summary>
        /// <param name="computerName">Name of the computer to target</param>
        /// <param name="filter">WMI filter to apply to the query</param>
        /// <param name="connectTimeout">Query timeout in minutes</param>
        /// <returns>A collection of Win32_PerfFormattedData_ESENT_DatabaseInstances</returns>
        public static IList<Win32_PerfFormattedData_ESENT_DatabaseInstances> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Results accumulate here. A query that matches nothing returns an empty list, never
            // null.
            List<Win32_PerfFormattedData_ESENT_DatabaseInstances> list = new List<Win32_PerfFormattedData_ESENT_DatabaseInstances>();
            // Builds the namespace path from the machine name. For example, computerName "." gives
            // \\.\root\cimv2 for the local machine, and "SRV01" gives \\SRV01\root\cimv2.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting explicitly here means an unreachable host or an access failure throws at
            // this point, before any query object is built.
            scope.Connect();
            // The query selects every property, so each getter above has its key present in the
            // returned objects.
            string wmiQuery = @"select * from Win32_PerfFormattedData_ESENT_DatabaseInstances";
            // Both null and "" skip the where clause, so the default filter returns all instances.
            if (!string.IsNullOrEmpty(filter))
            {
                    // The filter is appended as raw WQL text with no validation or escaping. For
                    // example, filter "Name = 'x'" produces "select * from
                    // Win32_PerfFormattedData_ESENT_DatabaseInstances where Name = 'x'".
                    wmiQuery += " where " + filter;
            }
            // Wraps the final query string so the searcher can run it against the connected scope.
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(wmiQuery);
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery))
            {
                // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so
                // the default of 20 gives a 20-minute timeout on the search. This timeout applies
                // to the query, not to the Connect call made earlier.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // Get runs the query, and the using block disposes the collection once the loop
                // has copied each object reference into a wrapper.
                using (System.Management.ManagementObjectCollection results = searcher.Get())
                {
                    // Objects are wrapped in the order the collection enumerates them. No sorting
                    // or removal of duplicates takes place.
                    foreach(System.Management.ManagementObject managementObject in results)
                    {
                        // Each wrapper holds a reference to its own ManagementObject, so property
                        // reads later go to that object, not back to the query.
                        list.Add(new Win32_PerfFormattedData_ESENT_DatabaseInstances(managementObject));
                    }
                }
            }
            // Returns the filled list typed as IList, so callers see the interface rather than the
            // concrete List.
            return list;
        }
    }
}
