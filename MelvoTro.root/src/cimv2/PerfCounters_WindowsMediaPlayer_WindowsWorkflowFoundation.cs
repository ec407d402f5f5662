/*
 * Wraps three performance counter classes from the WMI namespace root\cimv2 in typed C# classes,
 * one wrapper per WMI class: formatted media player metadata counters, raw media player metadata
 * counters, and formatted workflow counters. Each wrapper holds one ManagementObject, and every
 * counter is a property whose getter reads the value of that name from the object and whose setter
 * writes into the same object. A static GetInstances on each class connects to root\cimv2 on the
 * chosen machine, runs a select * query with an optional where clause, and wraps each returned
 * object. Values reflect the moment the query ran, so fresh numbers need another GetInstances
 * call.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;

    // 4. Data Classes with Properties

    // 4.1. Class: Win32_PerfFormattedData_WindowsMediaPlayer_WindowsMediaPlayerMetadata
    public class Win32_PerfFormattedData_WindowsMediaPlayer_WindowsMediaPlayerMetadata
    {
        // Constructors
        public Win32_PerfFormattedData_WindowsMediaPlayer_WindowsMediaPlayerMetadata(ManagementObject obj)
        {
            // The object is stored as given, with no null check; every property below indexes into
            // it, so a null obj makes each get or set throw NullReferenceException.
            ManagementObject = obj;
        }

        /// <summary>
        /// Public and settable, so a caller can swap in another instance; no property caches a
        /// value, so all of them then read and write the new object.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        // Properties
        public UInt32? AFTSExecutionTimems
        {
            // The indexer returns the boxed WMI value, and the as cast gives null both when the
            // counter holds no value and when the boxed value is not a UInt32. A null result
            // therefore does not tell those two cases apart.
            get { return ManagementObject["AFTSExecutionTimems"] as UInt32?; }
            // Assigning null clears the value in the wrapped object. The change stays in that
            // in-memory object, because this class makes no call that commits it back to WMI.
            set { ManagementObject["AFTSExecutionTimems"] = value; }
        }
        public UInt32? ArtExtractionTimems
        {
            get { return ManagementObject["ArtExtractionTimems"] as UInt32?; }
            set { ManagementObject["ArtExtractionTimems"] = value; }
        }
        public String Caption
        {
            // String properties use as String, so a value of any other type reads as null rather
            // than throwing.
            get { return ManagementObject["Caption"] as String; }
            set { ManagementObject["Caption"] = value; }
        }
        public UInt32? CommitTimems
        {
            get { return ManagementObject["CommitTimems"] as UInt32?; }
            set { ManagementObject["CommitTimems"] = value; }
        }
        public String Description
        {
            get { return ManagementObject["Description"] as String; }
            set { ManagementObject["Description"] = value; }
        }
        public UInt32? DirectoryChangeQueueLength
        {
            get { return ManagementObject["DirectoryChangeQueueLength"] as UInt32?; }
            set { ManagementObject["DirectoryChangeQueueLength"] = value; }
        }
        public UInt32? DirtyDirectoryHitCount
        {
            get { return ManagementObject["DirtyDirectoryHitCount"] as UInt32?; }
            set { ManagementObject["DirtyDirectoryHitCount"] = value; }
        }
        public UInt32? FileScanningThreadPrioirty
        {
            get { return ManagementObject["FileScanningThreadPrioirty"] as UInt32?; }
            set { ManagementObject["FileScanningThreadPrioirty"] = value; }
        }
        public UInt64? FilesScannedPerMinute
        {
            // Declared UInt64?, unlike the UInt32? timings around it. The cast must match the
            // boxed type the object supplies, or the getter returns null without raising an error.
            get { return ManagementObject["FilesScannedPerMinute"] as UInt64?; }
            set { ManagementObject["FilesScannedPerMinute"] = value; }
        }
        public UInt64? Frequency_Object
        {
            // Each Frequency_ value is ticks per second of the matching Timestamp_ clock, so a
            // Timestamp_ difference divided by it gives elapsed seconds. For example, 30,000,000
            // ticks at a frequency of 10,000,000 is 3 seconds.
            get { return ManagementObject["Frequency_Object"] as UInt64?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        public UInt64? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as UInt64?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        public UInt64? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as UInt64?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        public UInt64? GrovelerServiceRoutineExecutionsPerSecond
        {
            get { return ManagementObject["GrovelerServiceRoutineExecutionsPerSecond"] as UInt64?; }
            set { ManagementObject["GrovelerServiceRoutineExecutionsPerSecond"] = value; }
        }
        public UInt64? LibraryDescriptionChangeNotificationsPerSecond
        {
            get { return ManagementObject["LibraryDescriptionChangeNotificationsPerSecond"] as UInt64?; }
            set { ManagementObject["LibraryDescriptionChangeNotificationsPerSecond"] = value; }
        }
        public UInt64? LibraryDescriptionUpdatesPerSecond
        {
            get { return ManagementObject["LibraryDescriptionUpdatesPerSecond"] as UInt64?; }
            set { ManagementObject["LibraryDescriptionUpdatesPerSecond"] = value; }
        }
        public UInt64? MonitoredFolderUpdatesPerSecond
        {
            get { return ManagementObject["MonitoredFolderUpdatesPerSecond"] as UInt64?; }
            set { ManagementObject["MonitoredFolderUpdatesPerSecond"] = value; }
        }
        public String Name
        {
            get { return ManagementObject["Name"] as String; }
            set { ManagementObject["Name"] = value; }
        }
        public UInt32? NormalizationTimems
        {
            get { return ManagementObject["NormalizationTimems"] as UInt32?; }
            set { ManagementObject["NormalizationTimems"] = value; }
        }
        public UInt32? PropertyExtractionTimems
        {
            get { return ManagementObject["PropertyExtractionTimems"] as UInt32?; }
            set { ManagementObject["PropertyExtractionTimems"] = value; }
        }
        public UInt32? ReorganizeTimems
        {
            get { return ManagementObject["ReorganizeTimems"] as UInt32?; }
            set { ManagementObject["ReorganizeTimems"] = value; }
        }
        public UInt32? ScanningState
        {
            get { return ManagementObject["ScanningState"] as UInt32?; }
            set { ManagementObject["ScanningState"] = value; }
        }
        public UInt64? Timestamp_Object
        {
            // Timestamps come from the same object as the counters, so the values read through one
            // wrapper belong to a single sample.
            get { return ManagementObject["Timestamp_Object"] as UInt64?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        public UInt64? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        public UInt64? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        public UInt32? TimestampDirectoryHitCount
        {
            get { return ManagementObject["TimestampDirectoryHitCount"] as UInt32?; }
            set { ManagementObject["TimestampDirectoryHitCount"] = value; }
        }
        public UInt32? URLClassificationTimems
        {
            get { return ManagementObject["URLClassificationTimems"] as UInt32?; }
            set { ManagementObject["URLClassificationTimems"] = value; }
        }

        // Enumerator function for instances
        public static IList<Win32_PerfFormattedData_WindowsMediaPlayer_WindowsMediaPlayerMetadata> GetInstances(
            string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // The list is built locally and returned whole. If the query matches nothing, the
            // caller gets an empty list, never null.
            var collection = new List<Win32_PerfFormattedData_WindowsMediaPlayer_WindowsMediaPlayerMetadata>();
            // computerName is joined into a UNC-style scope path. The default "." gives
            // \\.\root\cimv2, the local machine, and host1 gives \\host1\root\cimv2.
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting explicitly makes an unreachable machine or refused access throw here,
            // before any query is built, so no list is returned at all.
            managementScope.Connect();

            // select * brings back every property, which the wrappers rely on because each getter
            // looks up its value by name in whatever the query returned.
            var queryString = "select * from Win32_PerfFormattedData_WindowsMediaPlayer_WindowsMediaPlayerMetadata";

            // A null filter and an empty filter both skip the where clause, so the default returns
            // every instance of the class.
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim as a WQL condition. With filter Name='_Total'
                // the query becomes select * from
                // Win32_PerfFormattedData_WindowsMediaPlayer_WindowsMediaPlayerMetadata where
                // Name='_Total'. Quoting and syntax are up to the caller, and a malformed
                // condition shows up only when the query runs.
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);

            // The searcher uses the scope already connected above, and the using block disposes it
            // once every result has been wrapped.
            using (var objectSearcher = new ManagementObjectSearcher(managementScope, query))
            {
                // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so
                // the default 20 is a 20-minute limit and 1 is one minute. It is set after
                // Connect, so it bounds the search and not the connection made above.
                objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // Get runs the query. The collection is disposed when this block ends, but the
                // wrappers keep their own references to the ManagementObject items taken from it.
                using (var instances = objectSearcher.Get())
                {
                    // Each item is cast to ManagementObject as it is enumerated, and the list
                    // keeps the order of that enumeration.
                    foreach (ManagementObject instance in instances)
                    {
                        // One wrapper is made per returned instance; the where clause is the only
                        // filtering.
                        collection.Add(new Win32_PerfFormattedData_WindowsMediaPlayer_WindowsMediaPlayerMetadata(instance));
                    }
                }
            }

            // The declared type is IList, but the object is the mutable List built above, which
            // the caller may change freely.
            return collection;
        }
    }

    // 4.2. Class: Win32_PerfRawData_WindowsMediaPlayer_WindowsMediaPlayerMetadata
    public class Win32_PerfRawData_WindowsMediaPlayer_WindowsMediaPlayerMetadata
    {
        // Constructors
        public Win32_PerfRawData_WindowsMediaPlayer_WindowsMediaPlayerMetadata(ManagementObject obj)
        {
            // Same storage rule as the formatted class: obj is kept as given and read again on
            // every property access.
            ManagementObject = obj;
        }

        /// <summary>
        /// Replacing this object redirects every property below, including the _Base companions.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        // Properties
        public UInt32? AFTSExecutionTimems
        {
            // Names match the formatted class, but these are the provider's uncooked counter
            // values, and several rates come with a _Base companion that the formatted class
            // lacks.
            get { return ManagementObject["AFTSExecutionTimems"] as UInt32?; }
            set { ManagementObject["AFTSExecutionTimems"] = value; }
        }
        public UInt32? ArtExtractionTimems
        {
            get { return ManagementObject["ArtExtractionTimems"] as UInt32?; }
            set { ManagementObject["ArtExtractionTimems"] = value; }
        }
        public String Caption
        {
            get { return ManagementObject["Caption"] as String; }
            set { ManagementObject["Caption"] = value; }
        }
        public UInt32? CommitTimems
        {
            get { return ManagementObject["CommitTimems"] as UInt32?; }
            set { ManagementObject["CommitTimems"] = value; }
        }
        public String Description
        {
            get { return ManagementObject["Description"] as String; }
            set { ManagementObject["Description"] = value; }
        }
        public UInt32? DirectoryChangeQueueLength
        {
            get { return ManagementObject["DirectoryChangeQueueLength"] as UInt32?; }
            set { ManagementObject["DirectoryChangeQueueLength"] = value; }
        }
        public UInt32? DirtyDirectoryHitCount
        {
            get { return ManagementObject["DirtyDirectoryHitCount"] as UInt32?; }
            set { ManagementObject["DirtyDirectoryHitCount"] = value; }
        }
        public UInt32? FileScanningThreadPrioirty
        {
            get { return ManagementObject["FileScanningThreadPrioirty"] as UInt32?; }
            set { ManagementObject["FileScanningThreadPrioirty"] = value; }
        }
        public UInt64? FilesScannedPerMinute
        {
            // Here the rate is a raw counter rather than a finished figure. To use it, read it
            // from two samples together with its _Base value or the Timestamp_ and Frequency_
            // values.
            get { return ManagementObject["FilesScannedPerMinute"] as UInt64?; }
            set { ManagementObject["FilesScannedPerMinute"] = value; }
        }
        public UInt32? FilesScannedPerMinute_Base
        {
            // Typed UInt32? while FilesScannedPerMinute is UInt64?. Each getter casts to its own
            // declared type, so if a declared type does not match the boxed value, that getter
            // returns null.
            get { return ManagementObject["FilesScannedPerMinute_Base"] as UInt32?; }
            set { ManagementObject["FilesScannedPerMinute_Base"] = value; }
        }
        public UInt64? Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as UInt64?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        public UInt64? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as UInt64?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        public UInt64? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as UInt64?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        public UInt64? GrovelerServiceRoutineExecutionsPerSecond
        {
            get { return ManagementObject["GrovelerServiceRoutineExecutionsPerSecond"] as UInt64?; }
            set { ManagementObject["GrovelerServiceRoutineExecutionsPerSecond"] = value; }
        }
        public UInt32? GrovelerServiceRoutineExecutionsPerSecond_Base
        {
            // A _Base value is the divisor for the raw counter with the same stem. Both come from
            // the same object, so they describe the same sample.
            get { return ManagementObject["GrovelerServiceRoutineExecutionsPerSecond_Base"] as UInt32?; }
            set { ManagementObject["GrovelerServiceRoutineExecutionsPerSecond_Base"] = value; }
        }
        public UInt64? LibraryDescriptionChangeNotificationsPerSecond
        {
            get { return ManagementObject["LibraryDescriptionChangeNotificationsPerSecond"] as UInt64?; }
            set { ManagementObject["LibraryDescriptionChangeNotificationsPerSecond"] = value; }
        }
        public UInt32? LibraryDescriptionChangeNotificationsPerSecond_Base
        {
            // Read it in the same step as LibraryDescriptionChangeNotificationsPerSecond. A pair
            // taken from two different GetInstances calls would mix samples.
            get { return ManagementObject["LibraryDescriptionChangeNotificationsPerSecond_Base"] as UInt32?; }
            set { ManagementObject["LibraryDescriptionChangeNotificationsPerSecond_Base"] = value; }
        }
        public UInt64? LibraryDescriptionUpdatesPerSecond
        {
            get { return ManagementObject["LibraryDescriptionUpdatesPerSecond"] as UInt64?; }
            set { ManagementObject["LibraryDescriptionUpdatesPerSecond"] = value; }
        }
        public UInt32? LibraryDescriptionUpdatesPerSecond_Base
        {
            get { return ManagementObject["LibraryDescriptionUpdatesPerSecond_Base"] as UInt32?; }
            set { ManagementObject["LibraryDescriptionUpdatesPerSecond_Base"] = value; }
        }
        public UInt64? MonitoredFolderUpdatesPerSecond
        {
            get { return ManagementObject["MonitoredFolderUpdatesPerSecond"] as UInt64?; }
            set { ManagementObject["MonitoredFolderUpdatesPerSecond"] = value; }
        }
        public UInt32? MonitoredFolderUpdatesPerSecond_Base
        {
            get { return ManagementObject["MonitoredFolderUpdatesPerSecond_Base"] as UInt32?; }
            set { ManagementObject["MonitoredFolderUpdatesPerSecond_Base"] = value; }
        }
        public String Name
        {
            get { return ManagementObject["Name"] as String; }
            set { ManagementObject["Name"] = value; }
        }
        public UInt32? NormalizationTimems
        {
            get { return ManagementObject["NormalizationTimems"] as UInt32?; }
            set { ManagementObject["NormalizationTimems"] = value; }
        }
        public UInt32? PropertyExtractionTimems
        {
            get { return ManagementObject["PropertyExtractionTimems"] as UInt32?; }
            set { ManagementObject["PropertyExtractionTimems"] = value; }
        }
        public UInt32? ReorganizeTimems
        {
            get { return ManagementObject["ReorganizeTimems"] as UInt32?; }
            set { ManagementObject["ReorganizeTimems"] = value; }
        }
        public UInt32? ScanningState
        {
            get { return ManagementObject["ScanningState"] as UInt32?; }
            set { ManagementObject["ScanningState"] = value; }
        }
        public UInt64? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as UInt64?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        public UInt64? Timestamp_PerfTime
        {
            // For a raw counter timed by the performance timer, the rate is (value2 - value1) /
            // ((Timestamp_PerfTime2 - Timestamp_PerfTime1) / Frequency_PerfTime). For example, 100
            // rising to 400 over 20,000,000 ticks at 10,000,000 per second is 300 over 2 seconds,
            // or 150 per second.
            get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        public UInt64? Timestamp_Sys100NS
        {
            // The Sys100NS timestamp counts 100-nanosecond intervals, and Frequency_Sys100NS gives
            // the ticks per second for converting its differences.
            get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        public UInt32? TimestampDirectoryHitCount
        {
            get { return ManagementObject["TimestampDirectoryHitCount"] as UInt32?; }
            set { ManagementObject["TimestampDirectoryHitCount"] = value; }
        }
        public UInt32? URLClassificationTimems
        {
            get { return ManagementObject["URLClassificationTimems"] as UInt32?; }
            set { ManagementObject["URLClassificationTimems"] = value; }
        }

        // Enumerator function for instances
        public static IList<Win32_PerfRawData_WindowsMediaPlayer_WindowsMediaPlayerMetadata> GetInstances(
            string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // As in the formatted class, an empty result gives an empty list, and a failure throws
            // before anything is returned.
            var collection = new List<Win32_PerfRawData_WindowsMediaPlayer_WindowsMediaPlayerMetadata>();
            // Uses the same "." default, so the local machine is queried unless another name is
            // passed.
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connection errors surface here rather than inside the searcher below.
            managementScope.Connect();

            var queryString = "select * from Win32_PerfRawData_WindowsMediaPlayer_WindowsMediaPlayerMetadata";

            // The same null-or-empty test as the formatted class, so both classes accept the same
            // filter strings.
            if (!string.IsNullOrEmpty(filter))
            {
                // The condition must name properties of the raw class; a _Base property can appear
                // here, but not in the formatted class's filter.
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);

            using (var objectSearcher = new ManagementObjectSearcher(managementScope, query))
            {
                // The same minutes-based TimeSpan: a connectTimeout of 5 gives a five-minute limit
                // on the search.
                objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // The raw objects are wrapped as they arrive; nothing here computes rates from
                // them.
                using (var instances = objectSearcher.Get())
                {
                    foreach (ManagementObject instance in instances)
                    {
                        // Each wrapper shares its ManagementObject with nothing else in this
                        // method, so changes made through one wrapper touch only that instance.
                        collection.Add(new Win32_PerfRawData_WindowsMediaPlayer_WindowsMediaPlayerMetadata(instance));
                    }
                }
            }

            return collection;
        }
    }


    // 4.3. Class: Win32_PerfFormattedData_WindowsWorkflowFoundation3000_WindowsWorkflowFoundation
    public class Win32_PerfFormattedData_WindowsWorkflowFoundation3000_WindowsWorkflowFoundation
    {
        // Constructors
        public Win32_PerfFormattedData_WindowsWorkflowFoundation3000_WindowsWorkflowFoundation(ManagementObject obj)
        {
            // Same storage rule as the other wrappers: a null obj makes every property throw on
            // access.
            ManagementObject = obj;
        }

        /// <summary>
        /// Swapping this object changes what every workflow counter property reads and writes.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        // Properties
        public String Caption
        {
            // Caption, Description and Name use the same string cast, so a missing value reads as
            // null.
            get { return ManagementObject["Caption"] as String; }
            set { ManagementObject["Caption"] = value; }
        }
        public String Description
        {
            get { return ManagementObject["Description"] as String; }
            set { ManagementObject["Description"] = value; }
        }
        public UInt64? Frequency_Object
        {
            // The Frequency_ and Timestamp_ values are exposed here too, although the formatted
            // Persec values below already arrive computed.
            get { return ManagementObject["Frequency_Object"] as UInt64?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        public UInt64? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as UInt64?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        public UInt64? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as UInt64?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        public String Name
        {
            get { return ManagementObject["Name"] as String; }
            set { ManagementObject["Name"] = value; }
        }
        public UInt64? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as UInt64?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        public UInt64? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        public UInt64? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        /// <summary>
        /// Running totals and their Persec rates are separate WMI properties, each read on its own,
        /// so no arithmetic links WorkflowsAborted to WorkflowsAbortedPersec in this class.
        /// </summary>
        public UInt32? WorkflowsAborted
        {
            get { return ManagementObject["WorkflowsAborted"] as UInt32?; }
            set { ManagementObject["WorkflowsAborted"] = value; }
        }
        public UInt32? WorkflowsAbortedPersec
        {
            // In the formatted class this rate comes already calculated by WMI, so no earlier
            // sample or clock values are needed to use it.
            get { return ManagementObject["WorkflowsAbortedPersec"] as UInt32?; }
            set { ManagementObject["WorkflowsAbortedPersec"] = value; }
        }
        public UInt32? WorkflowsCompleted
        {
            get { return ManagementObject["WorkflowsCompleted"] as UInt32?; }
            set { ManagementObject["WorkflowsCompleted"] = value; }
        }
        public UInt32? WorkflowsCompletedPersec
        {
            get { return ManagementObject["WorkflowsCompletedPersec"] as UInt32?; }
            set { ManagementObject["WorkflowsCompletedPersec"] = value; }
        }
        public UInt32? WorkflowsCreated
        {
            get { return ManagementObject["WorkflowsCreated"] as UInt32?; }
            set { ManagementObject["WorkflowsCreated"] = value; }
        }
        public UInt32? WorkflowsCreatedPersec
        {
            get { return ManagementObject["WorkflowsCreatedPersec"] as UInt32?; }
            set { ManagementObject["WorkflowsCreatedPersec"] = value; }
        }
        /// <summary>
        /// Counts with no Persec partner are read the same way and may be null when the object
        /// holds no value.
        /// </summary>
        public UInt32? WorkflowsExecuting
        {
            get { return ManagementObject["WorkflowsExecuting"] as UInt32?; }
            set { ManagementObject["WorkflowsExecuting"] = value; }
        }
        public UInt32? WorkflowsIdlePersec
        {
            get { return ManagementObject["WorkflowsIdlePersec"] as UInt32?; }
            set { ManagementObject["WorkflowsIdlePersec"] = value; }
        }
        public UInt32? WorkflowsInMemory
        {
            get { return ManagementObject["WorkflowsInMemory"] as UInt32?; }
            set { ManagementObject["WorkflowsInMemory"] = value; }
        }
        public UInt32? WorkflowsLoaded
        {
            get { return ManagementObject["WorkflowsLoaded"] as UInt32?; }
            set { ManagementObject["WorkflowsLoaded"] = value; }
        }
        public UInt32? WorkflowsLoadedPersec
        {
            get { return ManagementObject["WorkflowsLoadedPersec"] as UInt32?; }
            set { ManagementObject["WorkflowsLoadedPersec"] = value; }
        }
        public UInt32? WorkflowsPending
        {
            get { return ManagementObject["WorkflowsPending"] as UInt32?; }
            set { ManagementObject["WorkflowsPending"] = value; }
        }
        public UInt32? WorkflowsPersisted
        {
            get { return ManagementObject["WorkflowsPersisted"] as UInt32?; }
            set { ManagementObject["WorkflowsPersisted"] = value; }
        }
        public UInt32? WorkflowsPersistedPersec
        {
            get { return ManagementObject["WorkflowsPersistedPersec"] as UInt32?; }
            set { ManagementObject["WorkflowsPersistedPersec"] = value; }
        }
        public UInt32? WorkflowsRunnable
        {
            get { return ManagementObject["WorkflowsRunnable"] as UInt32?; }
            set { ManagementObject["WorkflowsRunnable"] = value; }
        }
        public UInt32? WorkflowsSuspended
        {
            get { return ManagementObject["WorkflowsSuspended"] as UInt32?; }
            set { ManagementObject["WorkflowsSuspended"] = value; }
        }
        public UInt32? WorkflowsSuspendedPersec
        {
            get { return ManagementObject["WorkflowsSuspendedPersec"] as UInt32?; }
            set { ManagementObject["WorkflowsSuspendedPersec"] = value; }
        }
        public UInt32? WorkflowsTerminated
        {
            get { return ManagementObject["WorkflowsTerminated"] as UInt32?; }
            set { ManagementObject["WorkflowsTerminated"] = value; }
        }
        public UInt32? WorkflowsTerminatedPersec
        {
            get { return ManagementObject["WorkflowsTerminatedPersec"] as UInt32?; }
            set { ManagementObject["WorkflowsTerminatedPersec"] = value; }
        }
        public UInt32? WorkflowsUnloaded
        {
            get { return ManagementObject["WorkflowsUnloaded"] as UInt32?; }
            set { ManagementObject["WorkflowsUnloaded"] = value; }
        }
        public UInt32? WorkflowsUnloadedPersec
        {
            get { return ManagementObject["WorkflowsUnloadedPersec"] as UInt32?; }
            set { ManagementObject["WorkflowsUnloadedPersec"] = value; }
        }

        // Enumerator function for instances
        public static IList<Win32_PerfFormattedData_WindowsWorkflowFoundation3000_WindowsWorkflowFoundation> GetInstances(
            string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // An empty list, not null, is returned when no workflow counter instance matches.
            var collection = new List<Win32_PerfFormattedData_WindowsWorkflowFoundation3000_WindowsWorkflowFoundation>();
            // The scope path is built as in the other classes, so "." targets the local machine.
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect throws on failure, so the caller either gets the full list or an exception.
            managementScope.Connect();

            // The query names the WMI class that this wrapper maps, so every returned object
            // carries the properties read above.
            var queryString = "select * from Win32_PerfFormattedData_WindowsWorkflowFoundation3000_WindowsWorkflowFoundation";

            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended unchanged, for example WorkflowsExecuting > 0, which
                // gives select * from
                // Win32_PerfFormattedData_WindowsWorkflowFoundation3000_WindowsWorkflowFoundation
                // where WorkflowsExecuting > 0.
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);

            using (var objectSearcher = new ManagementObjectSearcher(managementScope, query))
            {
                // The limit is in minutes, so the default 20 allows twenty minutes before the
                // search times out.
                objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // The collection is disposed after the loop, while the wrapped objects stay
                // referenced by the returned list.
                using (var instances = objectSearcher.Get())
                {
                    foreach (ManagementObject instance in instances)
                    {
                        // Each instance is wrapped without copying, so a wrapper reads the values
                        // captured when the query ran.
                        collection.Add(new Win32_PerfFormattedData_WindowsWorkflowFoundation3000_WindowsWorkflowFoundation(instance));
                    }
                }
            }

            // The returned list is independent of the disposed searcher and collection and stays
            // valid after this method returns.
            return collection;
        }
    }
}
