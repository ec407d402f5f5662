/*
 * Wraps one WMI instance of the formatted synchronization performance counter class in a typed
 * object and provides a static query that enumerates such instances from a local or remote
 * machine. GetInstances connects to the root\cimv2 namespace, runs a select-all WQL query with an
 * optional caller-supplied condition, and wraps each returned ManagementObject in a new instance
 * of this class. Each property reads and writes the wrapped object's property bag under a key
 * spelled exactly like the property, so the wrapped ManagementObject is the only state and is
 * shared by all accessors. Reads convert with the as operator, so a missing-value or wrong-typed
 * entry comes back as null instead of throwing.
 */
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Holds no counter values of its own; every property is a live view into the wrapped
    /// ManagementObject, so two wrappers built around the same object see each other's writes.
    /// </summary>
    public class Win32_PerfFormattedData_Counters_SynchronizationNuma
    {
        /// <summary>
        /// Backing store for every accessor below; it is not checked for null, so if it is null any
        /// property get or set throws NullReferenceException, and its public setter lets callers
        /// swap the underlying instance after construction.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Each key string must match a property defined on the WMI class; the ManagementObject
        /// indexer throws a ManagementException for a name the instance does not have, while a
        /// property that exists but holds no value yields null through the as cast.
        /// </summary>
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        /// <summary>
        /// The as uint? cast only succeeds when the stored value is a boxed UInt32; a null value
        /// gives null, and a value boxed as another numeric type such as UInt64 also gives null
        /// rather than being converted.
        /// </summary>
        public uint? ExecResourceAcquiresAcqExclLitePersec
        {
            get { return ManagementObject["ExecResourceAcquiresAcqExclLitePersec"] as uint?; }
            // Assigning through the indexer changes only the in-memory copy of the instance;
            // nothing in this class calls Put, so the value is not written back to WMI here.
            set { ManagementObject["ExecResourceAcquiresAcqExclLitePersec"] = value; }
        }
        public uint? ExecResourceAcquiresAcqShrdLitePersec
        {
            get { return ManagementObject["ExecResourceAcquiresAcqShrdLitePersec"] as uint?; }
            set { ManagementObject["ExecResourceAcquiresAcqShrdLitePersec"] = value; }
        }
        public uint? ExecResourceAcquiresAcqShrdStarveExclPersec
        {
            get { return ManagementObject["ExecResourceAcquiresAcqShrdStarveExclPersec"] as uint?; }
            set { ManagementObject["ExecResourceAcquiresAcqShrdStarveExclPersec"] = value; }
        }
        public uint? ExecResourceAcquiresAcqShrdWaitForExclPersec
        {
            get { return ManagementObject["ExecResourceAcquiresAcqShrdWaitForExclPersec"] as uint?; }
            set { ManagementObject["ExecResourceAcquiresAcqShrdWaitForExclPersec"] = value; }
        }
        public uint? ExecResourceAttemptsAcqExclLitePersec
        {
            get { return ManagementObject["ExecResourceAttemptsAcqExclLitePersec"] as uint?; }
            set { ManagementObject["ExecResourceAttemptsAcqExclLitePersec"] = value; }
        }
        public uint? ExecResourceAttemptsAcqShrdLitePersec
        {
            get { return ManagementObject["ExecResourceAttemptsAcqShrdLitePersec"] as uint?; }
            set { ManagementObject["ExecResourceAttemptsAcqShrdLitePersec"] = value; }
        }
        public uint? ExecResourceAttemptsAcqShrdStarveExclPersec
        {
            get { return ManagementObject["ExecResourceAttemptsAcqShrdStarveExclPersec"] as uint?; }
            set { ManagementObject["ExecResourceAttemptsAcqShrdStarveExclPersec"] = value; }
        }
        public uint? ExecResourceAttemptsAcqShrdWaitForExclPersec
        {
            get { return ManagementObject["ExecResourceAttemptsAcqShrdWaitForExclPersec"] as uint?; }
            set { ManagementObject["ExecResourceAttemptsAcqShrdWaitForExclPersec"] = value; }
        }
        public uint? ExecResourceBoostExclOwnerPersec
        {
            get { return ManagementObject["ExecResourceBoostExclOwnerPersec"] as uint?; }
            set { ManagementObject["ExecResourceBoostExclOwnerPersec"] = value; }
        }
        public uint? ExecResourceBoostSharedOwnersPersec
        {
            get { return ManagementObject["ExecResourceBoostSharedOwnersPersec"] as uint?; }
            set { ManagementObject["ExecResourceBoostSharedOwnersPersec"] = value; }
        }
        public uint? ExecResourceContentionAcqExclLitePersec
        {
            get { return ManagementObject["ExecResourceContentionAcqExclLitePersec"] as uint?; }
            set { ManagementObject["ExecResourceContentionAcqExclLitePersec"] = value; }
        }
        public uint? ExecResourceContentionAcqShrdLitePersec
        {
            get { return ManagementObject["ExecResourceContentionAcqShrdLitePersec"] as uint?; }
            set { ManagementObject["ExecResourceContentionAcqShrdLitePersec"] = value; }
        }
        public uint? ExecResourceContentionAcqShrdStarveExclPersec
        {
            get { return ManagementObject["ExecResourceContentionAcqShrdStarveExclPersec"] as uint?; }
            set { ManagementObject["ExecResourceContentionAcqShrdStarveExclPersec"] = value; }
        }
        public uint? ExecResourceContentionAcqShrdWaitForExclPersec
        {
            get { return ManagementObject["ExecResourceContentionAcqShrdWaitForExclPersec"] as uint?; }
            set { ManagementObject["ExecResourceContentionAcqShrdWaitForExclPersec"] = value; }
        }
        public uint? ExecResourcenoWaitsAcqExclLitePersec
        {
            get { return ManagementObject["ExecResourcenoWaitsAcqExclLitePersec"] as uint?; }
            set { ManagementObject["ExecResourcenoWaitsAcqExclLitePersec"] = value; }
        }
        public uint? ExecResourcenoWaitsAcqShrdLitePersec
        {
            get { return ManagementObject["ExecResourcenoWaitsAcqShrdLitePersec"] as uint?; }
            set { ManagementObject["ExecResourcenoWaitsAcqShrdLitePersec"] = value; }
        }
        public uint? ExecResourcenoWaitsAcqShrdStarveExclPersec
        {
            get { return ManagementObject["ExecResourcenoWaitsAcqShrdStarveExclPersec"] as uint?; }
            set { ManagementObject["ExecResourcenoWaitsAcqShrdStarveExclPersec"] = value; }
        }
        public uint? ExecResourcenoWaitsAcqShrdWaitForExclPersec
        {
            get { return ManagementObject["ExecResourcenoWaitsAcqShrdWaitForExclPersec"] as uint?; }
            set { ManagementObject["ExecResourcenoWaitsAcqShrdWaitForExclPersec"] = value; }
        }
        public uint? ExecResourceRecursiveExclAcquiresAcqExclLitePersec
        {
            get { return ManagementObject["ExecResourceRecursiveExclAcquiresAcqExclLitePersec"] as uint?; }
            set { ManagementObject["ExecResourceRecursiveExclAcquiresAcqExclLitePersec"] = value; }
        }
        public uint? ExecResourceRecursiveExclAcquiresAcqShrdLitePersec
        {
            get { return ManagementObject["ExecResourceRecursiveExclAcquiresAcqShrdLitePersec"] as uint?; }
            set { ManagementObject["ExecResourceRecursiveExclAcquiresAcqShrdLitePersec"] = value; }
        }
        public uint? ExecResourceRecursiveExclAcquiresAcqShrdStarveExclPersec
        {
            get { return ManagementObject["ExecResourceRecursiveExclAcquiresAcqShrdStarveExclPersec"] as uint?; }
            set { ManagementObject["ExecResourceRecursiveExclAcquiresAcqShrdStarveExclPersec"] = value; }
        }
        public uint? ExecResourceRecursiveExclAcquiresAcqShrdWaitForExclPersec
        {
            get { return ManagementObject["ExecResourceRecursiveExclAcquiresAcqShrdWaitForExclPersec"] as uint?; }
            set { ManagementObject["ExecResourceRecursiveExclAcquiresAcqShrdWaitForExclPersec"] = value; }
        }
        public uint? ExecResourceRecursiveShAcquiresAcqShrdLitePersec
        {
            get { return ManagementObject["ExecResourceRecursiveShAcquiresAcqShrdLitePersec"] as uint?; }
            set { ManagementObject["ExecResourceRecursiveShAcquiresAcqShrdLitePersec"] = value; }
        }
        public uint? ExecResourceRecursiveShAcquiresAcqShrdStarveExclPersec
        {
            get { return ManagementObject["ExecResourceRecursiveShAcquiresAcqShrdStarveExclPersec"] as uint?; }
            set { ManagementObject["ExecResourceRecursiveShAcquiresAcqShrdStarveExclPersec"] = value; }
        }
        public uint? ExecResourceRecursiveShAcquiresAcqShrdWaitForExclPersec
        {
            get { return ManagementObject["ExecResourceRecursiveShAcquiresAcqShrdWaitForExclPersec"] as uint?; }
            set { ManagementObject["ExecResourceRecursiveShAcquiresAcqShrdWaitForExclPersec"] = value; }
        }
        public uint? ExecResourceSetOwnerPointerExclusivePersec
        {
            get { return ManagementObject["ExecResourceSetOwnerPointerExclusivePersec"] as uint?; }
            set { ManagementObject["ExecResourceSetOwnerPointerExclusivePersec"] = value; }
        }
        public uint? ExecResourceSetOwnerPointerSharedExistingOwnerPersec
        {
            get { return ManagementObject["ExecResourceSetOwnerPointerSharedExistingOwnerPersec"] as uint?; }
            set { ManagementObject["ExecResourceSetOwnerPointerSharedExistingOwnerPersec"] = value; }
        }
        public uint? ExecResourceSetOwnerPointerSharedNewOwnerPersec
        {
            get { return ManagementObject["ExecResourceSetOwnerPointerSharedNewOwnerPersec"] as uint?; }
            set { ManagementObject["ExecResourceSetOwnerPointerSharedNewOwnerPersec"] = value; }
        }
        /// <summary>
        /// Follows the same read and write pattern as the counters above; the names are passed to
        /// WMI unchanged, so renaming a C# property without keeping its key string would break
        /// lookups.
        /// </summary>
        public uint? ExecResourceTotalAcquiresPersec
        {
            get { return ManagementObject["ExecResourceTotalAcquiresPersec"] as uint?; }
            set { ManagementObject["ExecResourceTotalAcquiresPersec"] = value; }
        }
        public uint? ExecResourceTotalContentionsPersec
        {
            get { return ManagementObject["ExecResourceTotalContentionsPersec"] as uint?; }
            set { ManagementObject["ExecResourceTotalContentionsPersec"] = value; }
        }
        public uint? ExecResourceTotalConvExclusiveToSharedPersec
        {
            get { return ManagementObject["ExecResourceTotalConvExclusiveToSharedPersec"] as uint?; }
            set { ManagementObject["ExecResourceTotalConvExclusiveToSharedPersec"] = value; }
        }
        public uint? ExecResourceTotalDeletePersec
        {
            get { return ManagementObject["ExecResourceTotalDeletePersec"] as uint?; }
            set { ManagementObject["ExecResourceTotalDeletePersec"] = value; }
        }
        public uint? ExecResourceTotalExclusiveReleasesPersec
        {
            get { return ManagementObject["ExecResourceTotalExclusiveReleasesPersec"] as uint?; }
            set { ManagementObject["ExecResourceTotalExclusiveReleasesPersec"] = value; }
        }
        public uint? ExecResourceTotalInitializePersec
        {
            get { return ManagementObject["ExecResourceTotalInitializePersec"] as uint?; }
            set { ManagementObject["ExecResourceTotalInitializePersec"] = value; }
        }
        public uint? ExecResourceTotalReInitializePersec
        {
            get { return ManagementObject["ExecResourceTotalReInitializePersec"] as uint?; }
            set { ManagementObject["ExecResourceTotalReInitializePersec"] = value; }
        }
        public uint? ExecResourceTotalSharedReleasesPersec
        {
            get { return ManagementObject["ExecResourceTotalSharedReleasesPersec"] as uint?; }
            set { ManagementObject["ExecResourceTotalSharedReleasesPersec"] = value; }
        }
        /// <summary>
        /// The frequency and timestamp properties are read as ulong? because their values need a
        /// boxed UInt64 for the as cast to succeed; reading them as uint? would always produce
        /// null.
        /// </summary>
        public ulong? Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as ulong?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        public ulong? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        public ulong? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        public uint? IPISendBroadcastRequestsPersec
        {
            get { return ManagementObject["IPISendBroadcastRequestsPersec"] as uint?; }
            set { ManagementObject["IPISendBroadcastRequestsPersec"] = value; }
        }
        public uint? IPISendRoutineRequestsPersec
        {
            get { return ManagementObject["IPISendRoutineRequestsPersec"] as uint?; }
            set { ManagementObject["IPISendRoutineRequestsPersec"] = value; }
        }
        public uint? IPISendSoftwareInterruptsPersec
        {
            get { return ManagementObject["IPISendSoftwareInterruptsPersec"] as uint?; }
            set { ManagementObject["IPISendSoftwareInterruptsPersec"] = value; }
        }
        /// <summary>
        /// Name is a plain string property, and because GetInstances selects every property, it can
        /// also appear in the filter condition passed to that method, for example Name = 'x'.
        /// </summary>
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        /// <summary>
        /// Spinlock counters use the same uint? conversion, so a caller must treat null as either
        /// an absent value or a type mismatch, since the two cannot be told apart here.
        /// </summary>
        public uint? SpinlockAcquiresPersec
        {
            get { return ManagementObject["SpinlockAcquiresPersec"] as uint?; }
            set { ManagementObject["SpinlockAcquiresPersec"] = value; }
        }
        public uint? SpinlockContentionsPersec
        {
            get { return ManagementObject["SpinlockContentionsPersec"] as uint?; }
            set { ManagementObject["SpinlockContentionsPersec"] = value; }
        }
        public uint? SpinlockSpinsPersec
        {
            get { return ManagementObject["SpinlockSpinsPersec"] as uint?; }
            set { ManagementObject["SpinlockSpinsPersec"] = value; }
        }
        /// <summary>
        /// The three timestamp properties use the same ulong? conversion as the frequency
        /// properties above.
        /// </summary>
        public ulong? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as ulong?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        public ulong? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        public ulong? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }

        /// <summary>
        /// Stores the given reference as is, without copying or validating it; a null argument is
        /// accepted here and only fails later, on the first property access.
        /// </summary>
        public Win32_PerfFormattedData_Counters_SynchronizationNuma(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Enumerates all instances. Returns an empty list when there is no instance.
        // Throws an exception when an error is encountered.
        public static IList<Win32_PerfFormattedData_Counters_SynchronizationNuma> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // The result list is created before connecting, so a query that matches nothing
            // returns this list empty rather than null.
            var instances = new List<Win32_PerfFormattedData_Counters_SynchronizationNuma>();

            // The scope path is built by string interpolation; with the default "." it targets the
            // local machine, and with "srv1" it becomes \\srv1\root\cimv2.
            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            // Connecting explicitly here means an unreachable host or an access failure throws
            // before any query object is built.
            scope.Connect();

            // The query text uses this class name, so it must match the WMI class exactly or the
            // search fails instead of returning an empty result.
            const string className = @"Win32_PerfFormattedData_Counters_SynchronizationNuma";

            // select * fetches every property, which the accessors need because reading a property
            // that was not selected would not find it on the returned object.
            string query = $"select * from {className}";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is appended verbatim as a WQL condition: filter "Name = 'x'"
                // produces select * from Win32_PerfFormattedData_Counters_SynchronizationNuma
                // where Name = 'x', and a malformed condition causes an error from the search
                // rather than from this method.
                query += $" where {filter}";
            }

            // ObjectQuery built from a plain string defaults to the WQL query language, which the
            // select and where syntax above relies on.
            var q = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(scope, q))
            {
                // The TimeSpan constructor takes hours, minutes and seconds, so connectTimeout
                // counts minutes: the default 20 gives a 20-minute limit, and it applies to the
                // search, which starts after Connect has already finished.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // The collection returned by Get is disposed when this block ends, but the
                // ManagementObject instances taken from it stay referenced by the wrappers and
                // become the caller's to manage.
                using (var results = searcher.Get())
                {
                    // The foreach loop casts each collection element to ManagementObject
                    // explicitly, because the collection is typed as holding ManagementBaseObject.
                    foreach (ManagementObject obj in results)
                    {
                        // Wrappers are added in the order the search returns them; no sorting or
                        // deduplication is done.
                        instances.Add(new Win32_PerfFormattedData_Counters_SynchronizationNuma(obj));
                    }
                }
            }

            // The list is only returned after the enumeration above has completed, so any
            // exception during the search escapes and none of the instances gathered so far are
            // returned.
            return instances;
        }
    }
}
