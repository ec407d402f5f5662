/*
 * Wraps one WMI object of the class Win32_PerfFormattedData_ESENT_Database from the root\cimv2
 * namespace behind typed properties, and offers a static query that fetches every matching
 * instance from the local or a remote machine. GetInstances connects to the namespace, runs a WQL
 * select made from the class name plus an optional where clause, and passes each returned
 * ManagementObject to the constructor. Each property then reads and writes the wrapped object's
 * property bag under its own name, so the ManagementObject property is the only state, and all
 * accessors share it. Reads convert with the as operator, so a null value, or one boxed as a
 * different type, comes back as null rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;
namespace MelvoTro.root.cimv2 {
    /// <summary>
    ///        Win32_PerfFormattedData_ESENT_Database class
    /// <para>
    /// * Namespace: root\cimv2
    /// * Class URI: Win32_PerfFormattedData_ESENT_Database
    /// </para>
    /// </summary>
    public class Win32_PerfFormattedData_ESENT_Database {
        /// <summary>
        ///     Gets or sets the ManagementObject for the Win32_PerfFormattedData_ESENT_Database object.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        ///        Caption property.
        /// </summary>
        public string Caption {
            // The key comes from nameof, so the C# property name must match the WMI property name
            // exactly; renaming this property would change which WMI property is looked up. The as
            // string conversion yields null when the stored value is null.
            get => ManagementObject[nameof(Caption)] as string;
            // Writing only changes the copy held in the wrapped ManagementObject; nothing in this
            // class calls Put, so the new value is not sent back to WMI.
            set => ManagementObject[nameof(Caption)] = value;
        }


        /// <summary>
        ///        DatabaseCacheMemoryCommitted property.
        /// </summary>
        public ulong? DatabaseCacheMemoryCommitted {
            // The as ulong? conversion succeeds only when the boxed value is exactly a UInt64; a
            // boxed UInt32, for example, would yield null instead of being widened.
            get => ManagementObject[nameof(DatabaseCacheMemoryCommitted)] as ulong?;
            // Assigning null stores a null value; assigning 5 boxes it as a UInt64, which is the
            // exact type the getter above expects back.
            set => ManagementObject[nameof(DatabaseCacheMemoryCommitted)] = value;
        }


        /// <summary>
        ///        DatabaseCacheMemoryCommittedMB property.
        /// </summary>
        public ulong? DatabaseCacheMemoryCommittedMB {
            // The MB value is a separate read from the wrapped object; this class neither computes
            // it from DatabaseCacheMemoryCommitted nor checks that the two agree.
            get => ManagementObject[nameof(DatabaseCacheMemoryCommittedMB)] as ulong?;
            set => ManagementObject[nameof(DatabaseCacheMemoryCommittedMB)] = value;
        }


        /// <summary>
        ///        DatabaseCacheMemoryReserved property.
        /// </summary>
        public ulong? DatabaseCacheMemoryReserved {
            get => ManagementObject[nameof(DatabaseCacheMemoryReserved)] as ulong?;
            set => ManagementObject[nameof(DatabaseCacheMemoryReserved)] = value;
        }


        /// <summary>
        ///        DatabaseCacheMemoryReservedMB property.
        /// </summary>
        public ulong? DatabaseCacheMemoryReservedMB {
            get => ManagementObject[nameof(DatabaseCacheMemoryReservedMB)] as ulong?;
            set => ManagementObject[nameof(DatabaseCacheMemoryReservedMB)] = value;
        }


        /// <summary>
        ///        DatabaseCacheMissesPersec property.
        /// </summary>
        public uint? DatabaseCacheMissesPersec {
            // Per-second values in this class are typed uint?, not ulong?, so the stored value has
            // to be a boxed UInt32 for this getter to return it.
            get => ManagementObject[nameof(DatabaseCacheMissesPersec)] as uint?;
            set => ManagementObject[nameof(DatabaseCacheMissesPersec)] = value;
        }


        /// <summary>
        ///        DatabaseCachePercentDehydrated property.
        /// </summary>
        public uint? DatabaseCachePercentDehydrated {
            // No range check is made; whatever UInt32 the object holds is returned unchanged.
            get => ManagementObject[nameof(DatabaseCachePercentDehydrated)] as uint?;
            set => ManagementObject[nameof(DatabaseCachePercentDehydrated)] = value;
        }


        /// <summary>
        ///        DatabaseCachePercentHit property.
        /// </summary>
        public uint? DatabaseCachePercentHit {
            // A null here can mean either a null WMI value or a value of another boxed type; the
            // result alone does not tell the caller which.
            get => ManagementObject[nameof(DatabaseCachePercentHit)] as uint?;
            set => ManagementObject[nameof(DatabaseCachePercentHit)] = value;
        }


        /// <summary>
        ///        DatabaseCachePercentHitUncorrelated property.
        /// </summary>
        public uint? DatabaseCachePercentHitUncorrelated {
            get => ManagementObject[nameof(DatabaseCachePercentHitUncorrelated)] as uint?;
            set => ManagementObject[nameof(DatabaseCachePercentHitUncorrelated)] = value;
        }


        /// <summary>
        ///        DatabaseCacheRequestsPersec property.
        /// </summary>
        public uint? DatabaseCacheRequestsPersec {
            get => ManagementObject[nameof(DatabaseCacheRequestsPersec)] as uint?;
            set => ManagementObject[nameof(DatabaseCacheRequestsPersec)] = value;
        }


        /// <summary>
        ///        DatabaseCacheSize property.
        /// </summary>
        public ulong? DatabaseCacheSize {
            // This property and its Effective, Resident and MB variants below are independent
            // reads of the same object; each access indexes the property bag again, so read a
            // value once into a local if it is used several times.
            get => ManagementObject[nameof(DatabaseCacheSize)] as ulong?;
            set => ManagementObject[nameof(DatabaseCacheSize)] = value;
        }


        /// <summary>
        ///        DatabaseCacheSizeEffective property.
        /// </summary>
        public ulong? DatabaseCacheSizeEffective {
            get => ManagementObject[nameof(DatabaseCacheSizeEffective)] as ulong?;
            set => ManagementObject[nameof(DatabaseCacheSizeEffective)] = value;
        }


        /// <summary>
        ///        DatabaseCacheSizeEffectiveMB property.
        /// </summary>
        public ulong? DatabaseCacheSizeEffectiveMB {
            get => ManagementObject[nameof(DatabaseCacheSizeEffectiveMB)] as ulong?;
            set => ManagementObject[nameof(DatabaseCacheSizeEffectiveMB)] = value;
        }


        /// <summary>
        ///        DatabaseCacheSizeMB property.
        /// </summary>
        public ulong? DatabaseCacheSizeMB {
            get => ManagementObject[nameof(DatabaseCacheSizeMB)] as ulong?;
            set => ManagementObject[nameof(DatabaseCacheSizeMB)] = value;
        }


        /// <summary>
        ///        DatabaseCacheSizeResident property.
        /// </summary>
        public ulong? DatabaseCacheSizeResident {
            get => ManagementObject[nameof(DatabaseCacheSizeResident)] as ulong?;
            set => ManagementObject[nameof(DatabaseCacheSizeResident)] = value;
        }


        /// <summary>
        ///        DatabaseCacheSizeResidentMB property.
        /// </summary>
        public ulong? DatabaseCacheSizeResidentMB {
            get => ManagementObject[nameof(DatabaseCacheSizeResidentMB)] as ulong?;
            set => ManagementObject[nameof(DatabaseCacheSizeResidentMB)] = value;
        }


        /// <summary>
        ///        DatabaseMaintenanceDuration property.
        /// </summary>
        public uint? DatabaseMaintenanceDuration {
            get => ManagementObject[nameof(DatabaseMaintenanceDuration)] as uint?;
            set => ManagementObject[nameof(DatabaseMaintenanceDuration)] = value;
        }


        /// <summary>
        ///        DatabaseMaintenancePagesBadChecksums property.
        /// </summary>
        public uint? DatabaseMaintenancePagesBadChecksums {
            // A count of zero comes back as 0, not null, so zero and null must be handled as
            // different cases by callers.
            get => ManagementObject[nameof(DatabaseMaintenancePagesBadChecksums)] as uint?;
            set => ManagementObject[nameof(DatabaseMaintenancePagesBadChecksums)] = value;
        }


        /// <summary>
        ///        DatabasePageEvictionsPersec property.
        /// </summary>
        public uint? DatabasePageEvictionsPersec {
            get => ManagementObject[nameof(DatabasePageEvictionsPersec)] as uint?;
            set => ManagementObject[nameof(DatabasePageEvictionsPersec)] = value;
        }


        /// <summary>
        ///        DatabasePageFaultsPersec property.
        /// </summary>
        public uint? DatabasePageFaultsPersec {
            get => ManagementObject[nameof(DatabasePageFaultsPersec)] as uint?;
            set => ManagementObject[nameof(DatabasePageFaultsPersec)] = value;
        }


        /// <summary>
        ///        DatabasePageFaultStallsPersec property.
        /// </summary>
        public uint? DatabasePageFaultStallsPersec {
            get => ManagementObject[nameof(DatabasePageFaultStallsPersec)] as uint?;
            set => ManagementObject[nameof(DatabasePageFaultStallsPersec)] = value;
        }


        /// <summary>
        ///        DefragmentationTasks property.
        /// </summary>
        public uint? DefragmentationTasks {
            // Reading with ?? 0 would merge a null value with a real zero; check HasValue where
            // that difference matters.
            get => ManagementObject[nameof(DefragmentationTasks)] as uint?;
            set => ManagementObject[nameof(DefragmentationTasks)] = value;
        }


        /// <summary>
        ///        DefragmentationTasksPending property.
        /// </summary>
        public uint? DefragmentationTasksPending {
            get => ManagementObject[nameof(DefragmentationTasksPending)] as uint?;
            set => ManagementObject[nameof(DefragmentationTasksPending)] = value;
        }


        /// <summary>
        ///        Description property.
        /// </summary>
        public string Description {
            // As with Caption, a non-string stored value reads back as null rather than as its
            // text, because as never calls ToString.
            get => ManagementObject[nameof(Description)] as string;
            set => ManagementObject[nameof(Description)] = value;
        }


        /// <summary>
        ///        Frequency_Object property.
        /// </summary>
        public ulong? Frequency_Object {
            // The Frequency_ and Timestamp_ values are passed through unchanged like every other
            // property; the class does no arithmetic with them.
            get => ManagementObject[nameof(Frequency_Object)] as ulong?;
            set => ManagementObject[nameof(Frequency_Object)] = value;
        }


        /// <summary>
        ///        Frequency_PerfTime property.
        /// </summary>
        public ulong? Frequency_PerfTime {
            get => ManagementObject[nameof(Frequency_PerfTime)] as ulong?;
            set => ManagementObject[nameof(Frequency_PerfTime)] = value;
        }


        /// <summary>
        ///        Frequency_Sys100NS property.
        /// </summary>
        public ulong? Frequency_Sys100NS {
            get => ManagementObject[nameof(Frequency_Sys100NS)] as ulong?;
            set => ManagementObject[nameof(Frequency_Sys100NS)] = value;
        }


        /// <summary>
        ///        IODatabaseReadsAttachedAverageLatency property.
        /// </summary>
        public ulong? IODatabaseReadsAttachedAverageLatency {
            // Latency properties are typed ulong? while the matching per-second properties are
            // uint?, so each getter must keep its own nullable type for the as conversion to
            // succeed.
            get => ManagementObject[nameof(IODatabaseReadsAttachedAverageLatency)] as ulong?;
            set => ManagementObject[nameof(IODatabaseReadsAttachedAverageLatency)] = value;
        }


        /// <summary>
        ///        IODatabaseReadsAttachedPersec property.
        /// </summary>
        public uint? IODatabaseReadsAttachedPersec {
            get => ManagementObject[nameof(IODatabaseReadsAttachedPersec)] as uint?;
            set => ManagementObject[nameof(IODatabaseReadsAttachedPersec)] = value;
        }


        /// <summary>
        ///        IODatabaseReadsAverageLatency property.
        /// </summary>
        public ulong? IODatabaseReadsAverageLatency {
            get => ManagementObject[nameof(IODatabaseReadsAverageLatency)] as ulong?;
            set => ManagementObject[nameof(IODatabaseReadsAverageLatency)] = value;
        }


        /// <summary>
        ///        IODatabaseReadsPersec property.
        /// </summary>
        public uint? IODatabaseReadsPersec {
            get => ManagementObject[nameof(IODatabaseReadsPersec)] as uint?;
            set => ManagementObject[nameof(IODatabaseReadsPersec)] = value;
        }


        /// <summary>
        ///        IODatabaseReadsRecoveryAverageLatency property.
        /// </summary>
        public ulong? IODatabaseReadsRecoveryAverageLatency {
            get => ManagementObject[nameof(IODatabaseReadsRecoveryAverageLatency)] as ulong?;
            set => ManagementObject[nameof(IODatabaseReadsRecoveryAverageLatency)] = value;
        }


        /// <summary>
        ///        IODatabaseReadsRecoveryPersec property.
        /// </summary>
        public uint? IODatabaseReadsRecoveryPersec {
            get => ManagementObject[nameof(IODatabaseReadsRecoveryPersec)] as uint?;
            set => ManagementObject[nameof(IODatabaseReadsRecoveryPersec)] = value;
        }


        /// <summary>
        ///        IODatabaseWritesAttachedAverageLatency property.
        /// </summary>
        public ulong? IODatabaseWritesAttachedAverageLatency {
            get => ManagementObject[nameof(IODatabaseWritesAttachedAverageLatency)] as ulong?;
            set => ManagementObject[nameof(IODatabaseWritesAttachedAverageLatency)] = value;
        }


        /// <summary>
        ///        IODatabaseWritesAttachedPersec property.
        /// </summary>
        public uint? IODatabaseWritesAttachedPersec {
            // Assigning through a uint? setter boxes a UInt32, so a value written here reads back
            // through this getter with its type intact.
            get => ManagementObject[nameof(IODatabaseWritesAttachedPersec)] as uint?;
            set => ManagementObject[nameof(IODatabaseWritesAttachedPersec)] = value;
        }


        /// <summary>
        ///        IODatabaseWritesAverageLatency property.
        /// </summary>
        public ulong? IODatabaseWritesAverageLatency {
            get => ManagementObject[nameof(IODatabaseWritesAverageLatency)] as ulong?;
            set => ManagementObject[nameof(IODatabaseWritesAverageLatency)] = value;
        }


        /// <summary>
        ///        IODatabaseWritesPersec property.
        /// </summary>
        public uint? IODatabaseWritesPersec {
            get => ManagementObject[nameof(IODatabaseWritesPersec)] as uint?;
            set => ManagementObject[nameof(IODatabaseWritesPersec)] = value;
        }


        /// <summary>
        ///        IODatabaseWritesRecoveryAverageLatency property.
        /// </summary>
        public ulong? IODatabaseWritesRecoveryAverageLatency {
            get => ManagementObject[nameof(IODatabaseWritesRecoveryAverageLatency)] as ulong?;
            set => ManagementObject[nameof(IODatabaseWritesRecoveryAverageLatency)] = value;
        }


        /// <summary>
        ///        IODatabaseWritesRecoveryPersec property.
        /// </summary>
        public uint? IODatabaseWritesRecoveryPersec {
            get => ManagementObject[nameof(IODatabaseWritesRecoveryPersec)] as uint?;
            set => ManagementObject[nameof(IODatabaseWritesRecoveryPersec)] = value;
        }


        /// <summary>
        ///        IOLogReadsAverageLatency property.
        /// </summary>
        public ulong? IOLogReadsAverageLatency {
            get => ManagementObject[nameof(IOLogReadsAverageLatency)] as ulong?;
            set => ManagementObject[nameof(IOLogReadsAverageLatency)] = value;
        }


        /// <summary>
        ///        IOLogReadsPersec property.
        /// </summary>
        public uint? IOLogReadsPersec {
            get => ManagementObject[nameof(IOLogReadsPersec)] as uint?;
            set => ManagementObject[nameof(IOLogReadsPersec)] = value;
        }


        /// <summary>
        ///        IOLogWritesAverageLatency property.
        /// </summary>
        public ulong? IOLogWritesAverageLatency {
            get => ManagementObject[nameof(IOLogWritesAverageLatency)] as ulong?;
            set => ManagementObject[nameof(IOLogWritesAverageLatency)] = value;
        }


        /// <summary>
        ///        IOLogWritesPersec property.
        /// </summary>
        public uint? IOLogWritesPersec {
            get => ManagementObject[nameof(IOLogWritesPersec)] as uint?;
            set => ManagementObject[nameof(IOLogWritesPersec)] = value;
        }


        /// <summary>
        ///        LogBytesGeneratedPersec property.
        /// </summary>
        public uint? LogBytesGeneratedPersec {
            // The value is returned as it is held in the object; the class does no conversion
            // between units.
            get => ManagementObject[nameof(LogBytesGeneratedPersec)] as uint?;
            set => ManagementObject[nameof(LogBytesGeneratedPersec)] = value;
        }


        /// <summary>
        ///        LogBytesWritePersec property.
        /// </summary>
        public uint? LogBytesWritePersec {
            get => ManagementObject[nameof(LogBytesWritePersec)] as uint?;
            set => ManagementObject[nameof(LogBytesWritePersec)] = value;
        }


        /// <summary>
        ///        LogRecordStallsPersec property.
        /// </summary>
        public uint? LogRecordStallsPersec {
            get => ManagementObject[nameof(LogRecordStallsPersec)] as uint?;
            set => ManagementObject[nameof(LogRecordStallsPersec)] = value;
        }


        /// <summary>
        ///        LogThreadsWaiting property.
        /// </summary>
        public uint? LogThreadsWaiting {
            // Setting 3 boxes it as a UInt32 in the object, and a later read returns 3 because the
            // boxed type matches the getter.
            get => ManagementObject[nameof(LogThreadsWaiting)] as uint?;
            set => ManagementObject[nameof(LogThreadsWaiting)] = value;
        }


        /// <summary>
        ///        LogWritesPersec property.
        /// </summary>
        public uint? LogWritesPersec {
            get => ManagementObject[nameof(LogWritesPersec)] as uint?;
            set => ManagementObject[nameof(LogWritesPersec)] = value;
        }


        /// <summary>
        ///        Name property.
        /// </summary>
        public string Name {
            // A filter such as Name = 'x' passed to GetInstances is matched by WMI against this
            // property's value before any wrapper is built.
            get => ManagementObject[nameof(Name)] as string;
            set => ManagementObject[nameof(Name)] = value;
        }


        /// <summary>
        ///        SessionsInUse property.
        /// </summary>
        public uint? SessionsInUse {
            get => ManagementObject[nameof(SessionsInUse)] as uint?;
            set => ManagementObject[nameof(SessionsInUse)] = value;
        }


        /// <summary>
        ///        SessionsPercentUsed property.
        /// </summary>
        public uint? SessionsPercentUsed {
            get => ManagementObject[nameof(SessionsPercentUsed)] as uint?;
            set => ManagementObject[nameof(SessionsPercentUsed)] = value;
        }


        /// <summary>
        ///        TableClosesPersec property.
        /// </summary>
        public uint? TableClosesPersec {
            get => ManagementObject[nameof(TableClosesPersec)] as uint?;
            set => ManagementObject[nameof(TableClosesPersec)] = value;
        }


        /// <summary>
        ///        TableOpenCacheHitsPersec property.
        /// </summary>
        public uint? TableOpenCacheHitsPersec {
            get => ManagementObject[nameof(TableOpenCacheHitsPersec)] as uint?;
            set => ManagementObject[nameof(TableOpenCacheHitsPersec)] = value;
        }


        /// <summary>
        ///        TableOpenCacheMissesPersec property.
        /// </summary>
        public uint? TableOpenCacheMissesPersec {
            get => ManagementObject[nameof(TableOpenCacheMissesPersec)] as uint?;
            set => ManagementObject[nameof(TableOpenCacheMissesPersec)] = value;
        }


        /// <summary>
        ///        TableOpenCachePercentHit property.
        /// </summary>
        public uint? TableOpenCachePercentHit {
            get => ManagementObject[nameof(TableOpenCachePercentHit)] as uint?;
            set => ManagementObject[nameof(TableOpenCachePercentHit)] = value;
        }


        /// <summary>
        ///        TableOpensPersec property.
        /// </summary>
        public uint? TableOpensPersec {
            get => ManagementObject[nameof(TableOpensPersec)] as uint?;
            set => ManagementObject[nameof(TableOpensPersec)] = value;
        }


        /// <summary>
        ///        TablesOpen property.
        /// </summary>
        public uint? TablesOpen {
            // Like the other getters, this one returns the value stored when the search returned
            // the object; the class never refreshes it.
            get => ManagementObject[nameof(TablesOpen)] as uint?;
            set => ManagementObject[nameof(TablesOpen)] = value;
        }


        /// <summary>
        ///        Timestamp_Object property.
        /// </summary>
        public ulong? Timestamp_Object {
            get => ManagementObject[nameof(Timestamp_Object)] as ulong?;
            set => ManagementObject[nameof(Timestamp_Object)] = value;
        }


        /// <summary>
        ///        Timestamp_PerfTime property.
        /// </summary>
        public ulong? Timestamp_PerfTime {
            // Each timestamp is fetched separately from the same wrapped object, so all three come
            // from one object rather than from separate queries.
            get => ManagementObject[nameof(Timestamp_PerfTime)] as ulong?;
            set => ManagementObject[nameof(Timestamp_PerfTime)] = value;
        }


        /// <summary>
        ///        Timestamp_Sys100NS property.
        /// </summary>
        public ulong? Timestamp_Sys100NS {
            get => ManagementObject[nameof(Timestamp_Sys100NS)] as ulong?;
            set => ManagementObject[nameof(Timestamp_Sys100NS)] = value;
        }


        /// <summary>
        ///        VersionBucketsAllocated property.
        /// </summary>
        public uint? VersionBucketsAllocated {
            // If ManagementObject is null, this getter, like every other one, throws
            // NullReferenceException at the indexer access.
            get => ManagementObject[nameof(VersionBucketsAllocated)] as uint?;
            set => ManagementObject[nameof(VersionBucketsAllocated)] = value;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="Win32_PerfFormattedData_ESENT_Database"/> class.
        /// </summary>
        /// <param name="obj">The WMI object to bind to.</param>
        public Win32_PerfFormattedData_ESENT_Database(ManagementObject obj) {
            // The object is stored as given, with no null check; a null argument only shows up
            // when a property is first read or written.
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of <see cref="Win32_PerfFormattedData_ESENT_Database"/> instances from the specified WMI namespace.
        /// </summary>
        /// <param name="computerName">The target computer name (default is ".").</param>
        /// <param name="filter">A WQL filter string to limit the query results.</param>
        /// <param name="connectTimeout">The WMI query timeout in minutes.</param>
        /// <returns>
        /// An <see cref="IList{T}"/> containing the retrieved <see cref="Win32_PerfFormattedData_ESENT_Database"/> instances.
        /// </returns>
        public static IList<Win32_PerfFormattedData_ESENT_Database> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            // Results are collected into a List, so the caller gets a filled collection; a query
            // with zero matches returns an empty list, not null.
            List<Win32_PerfFormattedData_ESENT_Database> collection = new List<Win32_PerfFormattedData_ESENT_Database>();

            // For the default computerName "." the path becomes \\.\root\cimv2, the local machine;
            // a name such as host1 gives \\host1\root\cimv2.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect runs before the query is built, so a failure to reach or open the namespace
            // throws here and no list is returned.
            scope.Connect();

            // select * asks for every property, which the getters rely on; a narrower select list
            // would leave the unselected properties absent from each returned object.
            var querystring = "select * from Win32_PerfFormattedData_ESENT_Database";
            // IsNullOrEmpty treats both null and an empty string as no filter, so the default
            // leaves the query without a where clause.
            if (!string.IsNullOrEmpty(filter)) {
                // The filter is appended verbatim after where and must be valid WQL on its own:
                // Name = 'x' gives select * from Win32_PerfFormattedData_ESENT_Database where Name
                // = 'x'.
                querystring += " where " + filter;
            }

            var query = new ObjectQuery(querystring);
            var searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(0, connectTimeout, 0) means hours, minutes, seconds, so the default 20
            // gives twenty minutes; it is set on the searcher's options after Connect has already
            // run, so it bounds the search, not the connection.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Each object returned by Get is wrapped as is; the wrapper keeps a reference to it
            // rather than copying its values, so later writes through a property change that same
            // object.
            foreach (ManagementObject obj in searcher.Get()) {
                collection.Add(new Win32_PerfFormattedData_ESENT_Database(obj));
            }

            // The caller receives the List itself and may add or remove entries without any effect
            // on WMI.
            return collection;
        }
    }
}
