/*
 * Exposes classes in the Root\WMI namespace as thin typed wrappers, one C# class per WMI class.
 * Each wrapper holds one ManagementObject and maps each of its properties to the WMI property of
 * the same name. Reads and writes go straight through the object's indexer, with no caching and no
 * copying. Each wrapper has a static GetInstances that connects to a machine, runs "select * from"
 * that class with an optional where clause, and wraps every returned object in a new instance. The
 * wrappers share no state: every GetInstances call builds its own scope, query and searcher, and
 * returns a new list.
 */
namespace MelvoTro.root.wmi
{
    /// <summary>
    /// Wrapper for one DPC object; Flags and Routine are typed as nullable uint, while InitialTime
    /// is passed through untyped.
    /// </summary>
    public class DPC
    {
        /// <summary>
        /// The wrapped object that every property below reads and writes; because the setter is
        /// public, replacing it makes later reads come from the new object.
        /// </summary>
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }
        public System.Nullable<uint> Flags
        {
            get
            {
                // The "as" cast gives null, not an exception, when the property is null or is
                // boxed as another type; for example, a boxed int 5 would read as null rather than
                // 5.
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set
            {
                // The value goes into the in-memory ManagementObject only; reaching WMI would need
                // a Put call on that object, and no method in this file makes one.
                ManagementObject["Flags"] = value;
            }
        }
        /// <summary>
        /// Returned exactly as the indexer gives it, with no cast, so callers must check the
        /// runtime type before using it as a number.
        /// </summary>
        public object InitialTime
        {
            get
            {
                return ManagementObject["InitialTime"];
            }
            set
            {
                ManagementObject["InitialTime"] = value;
            }
        }
        public System.Nullable<uint> Routine
        {
            get
            {
                // Reads the same way as Flags: null when the property is missing a value or is not
                // a boxed uint.
                return ManagementObject["Routine"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Routine"] = value;
            }
        }
        /// <summary>
        /// The argument is stored without a null check; if it is null, the first property access
        /// throws NullReferenceException.
        /// </summary>
        public DPC(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Builds the scope, connects, builds the query text, runs it and wraps each result in
        /// order; the returned list is new on every call and is empty, not null, when nothing
        /// matches.
        /// </summary>
        public static System.Collections.Generic.IList<DPC> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<DPC> instances = new System.Collections.Generic.List<DPC>();
            // With the default "." the path becomes \\.\Root\WMI, the local machine; a
            // computerName of "srv01" gives \\srv01\Root\WMI.
            System.Management.ManagementScope scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connect is called before any query is built, so an unreachable machine or a missing
            // namespace fails here with an exception and no partial list is returned.
            scope.Connect();
            string queryText = "select * from DPC";
            // A null or empty filter leaves the query unfiltered, so every object of the class is
            // returned.
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended as given; for example, "Flags = 0" yields "select * from
                // DPC where Flags = 0", and a malformed filter only fails when the query runs.
                queryText += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryText);
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so
                // the default 20 gives a 20-minute limit; it applies to this search only, not to
                // the Connect call above.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // The searcher and the result collection are disposed when their using blocks end,
                // after every item has already been wrapped and added to the list.
                using (System.Management.ManagementObjectCollection results = searcher.Get())
                {
                    // With the searcher's default options, items are fetched as the loop advances,
                    // so a query error or timeout can surface during this loop rather than at Get.
                    foreach (System.Management.ManagementObject item in results)
                    {
                        instances.Add(new DPC(item));
                    }
                }
            }
            return instances;
        }
    }
    /// <summary>
    /// Wrapper for one SpinLockConfig_V2 object; all four properties are nullable uint and follow
    /// the same cast-on-read, store-on-write pattern as the DPC wrapper.
    /// </summary>
    public class SpinLockConfig_V2
    {
        /// <summary>
        /// Holds the wrapped object; every property below depends on it being non-null.
        /// </summary>
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }
        public System.Nullable<uint> Flags
        {
            get
            {
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }
        public System.Nullable<uint> SpinLockAcquireSampleRate
        {
            get
            {
                // Null when the object holds no value for this property or holds it as a type
                // other than uint.
                return ManagementObject["SpinLockAcquireSampleRate"] as System.Nullable<uint>;
            }
            set
            {
                // Assigning null stores null into the wrapped object's property; like every setter
                // here, it changes only the local copy.
                ManagementObject["SpinLockAcquireSampleRate"] = value;
            }
        }
        public System.Nullable<uint> SpinLockContentionSampleRate
        {
            get
            {
                return ManagementObject["SpinLockContentionSampleRate"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["SpinLockContentionSampleRate"] = value;
            }
        }
        public System.Nullable<uint> SpinLockSpinThreshold
        {
            get
            {
                // Read the same way as the two sample rates, so a missing value and a value of
                // another type both come back as null.
                return ManagementObject["SpinLockSpinThreshold"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["SpinLockSpinThreshold"] = value;
            }
        }
        /// <summary>
        /// Stores the object as given; no check is made that it really is a SpinLockConfig_V2
        /// instance, so properties it lacks fail only when read or written.
        /// </summary>
        public SpinLockConfig_V2(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Follows the same steps as DPC.GetInstances and differs only in the class name in the
        /// query and in not wrapping the searcher and its results in using blocks.
        /// </summary>
        public static System.Collections.Generic.IList<SpinLockConfig_V2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<SpinLockConfig_V2> instances = new System.Collections.Generic.List<SpinLockConfig_V2>();
            // Same path rule as the DPC version: "." targets the local Root\WMI namespace.
            System.Management.ManagementScope scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            // The class name is fixed here, so the filter can narrow the rows but cannot change
            // which class is read.
            string queryText = "select * from SpinLockConfig_V2";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryText);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // The timeout is again a count of minutes, not seconds.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // Get is called directly in the loop header, so the collection is created and
            // enumerated here without being stored in a variable.
            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                instances.Add(new SpinLockConfig_V2(item));
            }
            return instances;
        }
    }
    /// <summary>
    /// Wrapper for one UdpIp object, which exposes only Flags beyond the wrapped object itself.
    /// </summary>
    public class UdpIp
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }
        public System.Nullable<uint> Flags
        {
            get
            {
                // A boxed uint reads back as that value; anything else, including null, reads as
                // null.
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }
        /// <summary>
        /// No validation is made of the argument; a null object defers the failure to the first
        /// Flags access.
        /// </summary>
        public UdpIp(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Same query-and-wrap steps as the other GetInstances methods, with "UdpIp" as the class;
        /// with no filter, every UdpIp object in scope is returned.
        /// </summary>
        public static System.Collections.Generic.IList<UdpIp> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<UdpIp> instances = new System.Collections.Generic.List<UdpIp>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            // The query names only UdpIp, so objects of UdpIp_Fail and the two TypeGroup classes
            // below are fetched only through their own wrappers.
            string queryText = "select * from UdpIp";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryText);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // A connectTimeout of 0 gives a zero TimeSpan for the search.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                instances.Add(new UdpIp(item));
            }
            return instances;
        }
    }
    /// <summary>
    /// Wrapper for one UdpIp_Fail object, adding FailureCode and Proto, both typed as nullable
    /// uint.
    /// </summary>
    public class UdpIp_Fail
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }
        public System.Nullable<uint> FailureCode
        {
            get
            {
                // A boxed uint reads back unchanged, while null or a value of another type reads
                // as null, so callers cannot tell a missing code from a mistyped one.
                return ManagementObject["FailureCode"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["FailureCode"] = value;
            }
        }
        public System.Nullable<uint> Flags
        {
            get
            {
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }
        public System.Nullable<uint> Proto
        {
            get
            {
                // Proto is read with the same nullable uint cast as the other numeric properties.
                return ManagementObject["Proto"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Proto"] = value;
            }
        }
        public UdpIp_Fail(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Returns one wrapper per matching UdpIp_Fail object, in the order the result collection
        /// yields them.
        /// </summary>
        public static System.Collections.Generic.IList<UdpIp_Fail> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<UdpIp_Fail> instances = new System.Collections.Generic.List<UdpIp_Fail>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            // For example, a filter of "FailureCode = 1" turns this into "select * from UdpIp_Fail
            // where FailureCode = 1".
            string queryText = "select * from UdpIp_Fail";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryText);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                instances.Add(new UdpIp_Fail(item));
            }
            return instances;
        }
    }
    /// <summary>
    /// Wrapper for one UdpIp_TypeGroup2 object; the numeric fields are nullable uint, while the
    /// address and port fields are passed through untyped.
    /// </summary>
    public class UdpIp_TypeGroup2
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }
        /// <summary>
        /// Uses the lowercase WMI property name as given, since the indexer looks properties up by
        /// the exact name passed.
        /// </summary>
        public System.Nullable<uint> connid
        {
            get
            {
                return ManagementObject["connid"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["connid"] = value;
            }
        }
        /// <summary>
        /// Returned as the raw boxed value, so its runtime type must be checked by the caller; the
        /// setter accepts any object and hands it straight to the indexer.
        /// </summary>
        public object daddr
        {
            get
            {
                return ManagementObject["daddr"];
            }
            set
            {
                ManagementObject["daddr"] = value;
            }
        }
        /// <summary>
        /// Untyped like daddr, so no cast can turn a mismatched type into null here, unlike the
        /// uint properties.
        /// </summary>
        public object dport
        {
            get
            {
                return ManagementObject["dport"];
            }
            set
            {
                ManagementObject["dport"] = value;
            }
        }
        public System.Nullable<uint> Flags
        {
            get
            {
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }
        /// <summary>
        /// PID reads as null when the value is absent or not a boxed uint.
        /// </summary>
        public System.Nullable<uint> PID
        {
            get
            {
                return ManagementObject["PID"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["PID"] = value;
            }
        }
        /// <summary>
        /// Returned untyped, matching daddr.
        /// </summary>
        public object saddr
        {
            get
            {
                return ManagementObject["saddr"];
            }
            set
            {
                ManagementObject["saddr"] = value;
            }
        }
        public System.Nullable<uint> seqnum
        {
            get
            {
                return ManagementObject["seqnum"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["seqnum"] = value;
            }
        }
        /// <summary>
        /// size uses the same uint cast, so a value boxed as ushort or ulong would read as null.
        /// </summary>
        public System.Nullable<uint> size
        {
            get
            {
                return ManagementObject["size"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["size"] = value;
            }
        }
        /// <summary>
        /// Returned untyped, matching dport.
        /// </summary>
        public object sport
        {
            get
            {
                return ManagementObject["sport"];
            }
            set
            {
                ManagementObject["sport"] = value;
            }
        }
        public UdpIp_TypeGroup2(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Same steps as the other GetInstances methods, with the query fixed to UdpIp_TypeGroup2.
        /// </summary>
        public static System.Collections.Generic.IList<UdpIp_TypeGroup2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<UdpIp_TypeGroup2> instances = new System.Collections.Generic.List<UdpIp_TypeGroup2>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string queryText = "select * from UdpIp_TypeGroup2";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryText);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // Sets the search limit in minutes, so the default allows up to 20 minutes before the
            // search gives up.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                instances.Add(new UdpIp_TypeGroup2(item));
            }
            return instances;
        }
    }
    /// <summary>
    /// Wrapper for one UdpIp_TypeGroup1 object, with the same property names and types as
    /// UdpIp_TypeGroup2 but as a separate type; the shown code does not convert between the two.
    /// </summary>
    public class UdpIp_TypeGroup1
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }
        /// <summary>
        /// Read with the nullable uint cast, so an absent value and a differently typed value both
        /// give null.
        /// </summary>
        public System.Nullable<uint> connid
        {
            get
            {
                return ManagementObject["connid"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["connid"] = value;
            }
        }
        /// <summary>
        /// Untyped pass-through, so the caller decides how to interpret the stored value.
        /// </summary>
        public object daddr
        {
            get
            {
                return ManagementObject["daddr"];
            }
            set
            {
                ManagementObject["daddr"] = value;
            }
        }
        public object dport
        {
            get
            {
                return ManagementObject["dport"];
            }
            set
            {
                ManagementObject["dport"] = value;
            }
        }
        public System.Nullable<uint> Flags
        {
            get
            {
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }
        public System.Nullable<uint> PID
        {
            get
            {
                return ManagementObject["PID"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["PID"] = value;
            }
        }
        /// <summary>
        /// Untyped pass-through, like daddr.
        /// </summary>
        public object saddr
        {
            get
            {
                return ManagementObject["saddr"];
            }
            set
            {
                ManagementObject["saddr"] = value;
            }
        }
        /// <summary>
        /// Nullable uint read, like connid.
        /// </summary>
        public System.Nullable<uint> seqnum
        {
            get
            {
                return ManagementObject["seqnum"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["seqnum"] = value;
            }
        }
        public System.Nullable<uint> size
        {
            get
            {
                return ManagementObject["size"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["size"] = value;
            }
        }
        /// <summary>
        /// Untyped pass-through, like dport.
        /// </summary>
        public object sport
        {
            get
            {
                return ManagementObject["sport"];
            }
            set
            {
                ManagementObject["sport"] = value;
            }
        }
        /// <summary>
        /// Stores the object unchecked, so a null object fails only at the first property access.
        /// </summary>
        public UdpIp_TypeGroup1(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Queries UdpIp_TypeGroup1 objects only, wrapping each one as it is enumerated.
        /// </summary>
        public static System.Collections.Generic.IList<UdpIp_TypeGroup1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<UdpIp_TypeGroup1> instances = new System.Collections.Generic.List<UdpIp_TypeGroup1>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            // Changing this string changes which WMI class is read; the wrapper properties would
            // then need to match that class's property names.
            string queryText = "select * from UdpIp_TypeGroup1";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryText);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                instances.Add(new UdpIp_TypeGroup1(item));
            }
            return instances;
        }
    }
    /// <summary>
    /// Wrapper for one Thread_V2 object, exposing only Flags.
    /// </summary>
    public class Thread_V2
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }
        public System.Nullable<uint> Flags
        {
            get
            {
                // Null for an absent value or a value not boxed as uint.
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }
        public Thread_V2(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Same query-and-wrap steps as above with "Thread_V2" as the class; an empty filter
        /// returns every instance.
        /// </summary>
        public static System.Collections.Generic.IList<Thread_V2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<Thread_V2> instances = new System.Collections.Generic.List<Thread_V2>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            // The class name includes the suffix "_V2", so a query for plain "Thread" would target
            // a different class name.
            string queryText = "select * from Thread_V2";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryText);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                instances.Add(new Thread_V2(item));
            }
            return instances;
        }
    }
    /// <summary>
    /// Wrapper for one AutoBoostClearFloor object; all five properties are nullable uint read
    /// through the same cast.
    /// </summary>
    public class AutoBoostClearFloor
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }
        public System.Nullable<uint> BoostBitmap
        {
            get
            {
                // The bitmap is returned as one uint, so any individual bits must be tested by the
                // caller.
                return ManagementObject["BoostBitmap"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["BoostBitmap"] = value;
            }
        }
        public System.Nullable<uint> Flags
        {
            get
            {
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }
        public System.Nullable<uint> LockAddress
        {
            get
            {
                // Read as a uint; a value boxed as ulong would read as null here.
                return ManagementObject["LockAddress"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["LockAddress"] = value;
            }
        }
        public System.Nullable<uint> Reserved
        {
            get
            {
                return ManagementObject["Reserved"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Reserved"] = value;
            }
        }
        public System.Nullable<uint> ThreadId
        {
            get
            {
                // ThreadId reads as null when absent or when not boxed as uint.
                return ManagementObject["ThreadId"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["ThreadId"] = value;
            }
        }
        public AutoBoostClearFloor(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Wraps each matching AutoBoostClearFloor object, in the order the result collection
        /// yields them.
        /// </summary>
        public static System.Collections.Generic.IList<AutoBoostClearFloor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<AutoBoostClearFloor> instances = new System.Collections.Generic.List<AutoBoostClearFloor>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            // A filter of "ThreadId = 4" yields "select * from AutoBoostClearFloor where ThreadId
            // = 4".
            string queryText = "select * from AutoBoostClearFloor";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryText);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                instances.Add(new AutoBoostClearFloor(item));
            }
            return instances;
        }
    }
    /// <summary>
    /// Wrapper for one WorkerThread object; StartTime is read as a 64-bit value and the rest as
    /// 32-bit values.
    /// </summary>
    public class WorkerThread
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }
        public System.Nullable<uint> Flags
        {
            get
            {
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }
        public System.Nullable<ulong> StartTime
        {
            get
            {
                // The cast targets ulong, so only a boxed ulong reads back; a boxed uint or long
                // would read as null.
                return ManagementObject["StartTime"] as System.Nullable<ulong>;
            }
            set
            {
                // Assigning a ulong? boxes it as ulong, so the getter reads it back unchanged on
                // the same object.
                ManagementObject["StartTime"] = value;
            }
        }
        public System.Nullable<uint> ThreadRoutine
        {
            get
            {
                // Read as a uint like Flags and TThreadId.
                return ManagementObject["ThreadRoutine"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["ThreadRoutine"] = value;
            }
        }
        public System.Nullable<uint> TThreadId
        {
            get
            {
                // Uses the property name "TThreadId" as written; the indexer looks it up by
                // exactly this name.
                return ManagementObject["TThreadId"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["TThreadId"] = value;
            }
        }
        public WorkerThread(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Same steps as the other GetInstances methods, with the query fixed to WorkerThread.
        /// </summary>
        public static System.Collections.Generic.IList<WorkerThread> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<WorkerThread> instances = new System.Collections.Generic.List<WorkerThread>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string queryText = "select * from WorkerThread";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryText);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // The limit is connectTimeout minutes; for example, 1 gives a one-minute search limit.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                instances.Add(new WorkerThread(item));
            }
            return instances;
        }
    }
    /// <summary>
    /// Wrapper for one KernelQueueEnqueue object, exposing Entry, Flags and ThreadId as nullable
    /// uint.
    /// </summary>
    public class KernelQueueEnqueue
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }
        public System.Nullable<uint> Entry
        {
            get
            {
                // Entry is read as a uint, so a value boxed with another numeric type gives null.
                return ManagementObject["Entry"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Entry"] = value;
            }
        }
        public System.Nullable<uint> Flags
        {
            get
            {
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }
        public System.Nullable<uint> ThreadId
        {
            get
            {
                return ManagementObject["ThreadId"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["ThreadId"] = value;
            }
        }
        /// <summary>
        /// No check is made on the argument; the wrapper is only as valid as the object passed in.
        /// </summary>
        public KernelQueueEnqueue(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Returns a new list of KernelQueueEnqueue wrappers, empty when the class has no matching
        /// objects.
        /// </summary>
        public static System.Collections.Generic.IList<KernelQueueEnqueue> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<KernelQueueEnqueue> instances = new System.Collections.Generic.List<KernelQueueEnqueue>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            // The filter, when present, is joined after this text with " where ", so it must be a
            // valid WQL condition.
            string queryText = "select * from KernelQueueEnqueue";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryText);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                instances.Add(new KernelQueueEnqueue(item));
            }
            return instances;
        }
    }
    /// <summary>
    /// Wrapper for one SubProcessTagChanged object, exposing the old and new tags and Flags as
    /// nullable uint.
    /// </summary>
    public class SubProcessTagChanged
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }
        public System.Nullable<uint> Flags
        {
            get
            {
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }
        public System.Nullable<uint> NewTag
        {
            get
            {
                // NewTag and OldTag are read independently, so one can be null while the other
                // holds a value.
                return ManagementObject["NewTag"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["NewTag"] = value;
            }
        }
        public System.Nullable<uint> OldTag
        {
            get
            {
                return ManagementObject["OldTag"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["OldTag"] = value;
            }
        }
        public SubProcessTagChanged(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Same query-and-wrap steps as above with "SubProcessTagChanged" as the class.
        /// </summary>
        public static System.Collections.Generic.IList<SubProcessTagChanged> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<SubProcessTagChanged> instances = new System.Collections.Generic.List<SubProcessTagChanged>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string queryText = "select * from SubProcessTagChanged";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryText);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // The limit is in minutes, matching every other GetInstances method in this namespace.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                instances.Add(new SubProcessTagChanged(item));
            }
            return instances;
        }
    }
    /// <summary>
    /// Wrapper for one SpinLock object with the widest mix of types here: byte, uint and ulong
    /// nullables and one byte array.
    /// </summary>
    public class SpinLock
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }
        public System.Nullable<byte> AcquireDepth
        {
            get
            {
                // The cast targets byte, so only a boxed byte reads back; a boxed int 3 would read
                // as null, not 3.
                return ManagementObject["AcquireDepth"] as System.Nullable<byte>;
            }
            set
            {
                ManagementObject["AcquireDepth"] = value;
            }
        }
        public System.Nullable<ulong> AcquireTime
        {
            get
            {
                // AcquireTime and ReleaseTime are both read as ulong, so their difference can be
                // taken as ulong values when both are non-null.
                return ManagementObject["AcquireTime"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["AcquireTime"] = value;
            }
        }
        public System.Nullable<uint> CallerAddress
        {
            get
            {
                return ManagementObject["CallerAddress"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["CallerAddress"] = value;
            }
        }
        public System.Nullable<byte> Flag
        {
            get
            {
                // Flag, singular and typed byte, is a separate property from Flags, which is a
                // uint.
                return ManagementObject["Flag"] as System.Nullable<byte>;
            }
            set
            {
                ManagementObject["Flag"] = value;
            }
        }
        public System.Nullable<uint> Flags
        {
            get
            {
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }
        public System.Nullable<uint> InterruptCount
        {
            get
            {
                return ManagementObject["InterruptCount"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["InterruptCount"] = value;
            }
        }
        public System.Nullable<byte> Irql
        {
            get
            {
                // Read as a byte; a value of any other boxed type gives null.
                return ManagementObject["Irql"] as System.Nullable<byte>;
            }
            set
            {
                ManagementObject["Irql"] = value;
            }
        }
        public System.Nullable<ulong> ReleaseTime
        {
            get
            {
                return ManagementObject["ReleaseTime"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["ReleaseTime"] = value;
            }
        }
        public System.Nullable<byte>[] Reserved
        {
            get
            {
                // Unlike the other properties, the value passes through ToNullableByteArray from
                // MelvoTro.root.cimv2.CIM_VolatileStorage instead of a cast.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Reserved"]);
            }
            set
            {
                // The setter stores the array as given, without the conversion the getter applies,
                // so reads and writes take different paths.
                ManagementObject["Reserved"] = value;
            }
        }
        public System.Nullable<uint> SpinCount
        {
            get
            {
                return ManagementObject["SpinCount"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["SpinCount"] = value;
            }
        }
        public System.Nullable<uint> SpinLockAddress
        {
            get
            {
                // Read as a 32-bit uint; a value boxed as ulong would read as null.
                return ManagementObject["SpinLockAddress"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["SpinLockAddress"] = value;
            }
        }
        public System.Nullable<uint> ThreadId
        {
            get
            {
                return ManagementObject["ThreadId"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["ThreadId"] = value;
            }
        }
        public System.Nullable<uint> WaitTimeInCycles
        {
            get
            {
                // Nullable uint read; null when absent or differently typed.
                return ManagementObject["WaitTimeInCycles"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["WaitTimeInCycles"] = value;
            }
        }
        /// <summary>
        /// Stores the object unchecked; a null argument defers the failure to the first property
        /// access.
        /// </summary>
        public SpinLock(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Uses the same using-block form as DPC.GetInstances, so the searcher and the collection
        /// are disposed after every item has been wrapped.
        /// </summary>
        public static System.Collections.Generic.IList<SpinLock> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<SpinLock> instances = new System.Collections.Generic.List<SpinLock>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            // The filter, when given, is applied to this fixed class name.
            string queryText = "select * from SpinLock";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryText);
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                // The limit is connectTimeout minutes; 20 by default.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (System.Management.ManagementObjectCollection results = searcher.Get())
                {
                    // Items are wrapped as the collection is enumerated, so a failure partway
                    // through discards the whole list, since it is returned only after the loop.
                    foreach (System.Management.ManagementObject item in results)
                    {
                        instances.Add(new SpinLock(item));
                    }
                }
            }
            return instances;
        }
    }
    /// <summary>
    /// Wrapper for one CSwitch object; the thread IDs and wait time are nullable uint, while
    /// priorities, state, wait fields, C-state and spare byte are nullable byte.
    /// </summary>
    public class CSwitch
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }
        public System.Nullable<uint> Flags
        {
            get
            {
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }
        public System.Nullable<uint> NewThreadId
        {
            get
            {
                // NewThreadId and OldThreadId are read separately, so either one can be null on
                // its own.
                return ManagementObject["NewThreadId"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["NewThreadId"] = value;
            }
        }
        public System.Nullable<byte> NewThreadPriority
        {
            get
            {
                // Only a boxed byte reads back; for example, a priority boxed as int 8 would read
                // as null.
                return ManagementObject["NewThreadPriority"] as System.Nullable<byte>;
            }
            set
            {
                ManagementObject["NewThreadPriority"] = value;
            }
        }
        public System.Nullable<uint> NewThreadWaitTime
        {
            get
            {
                // Read as a uint, unlike the byte-typed priority fields beside it.
                return ManagementObject["NewThreadWaitTime"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["NewThreadWaitTime"] = value;
            }
        }
        public System.Nullable<uint> OldThreadId
        {
            get
            {
                return ManagementObject["OldThreadId"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["OldThreadId"] = value;
            }
        }
        public System.Nullable<byte> OldThreadPriority
        {
            get
            {
                return ManagementObject["OldThreadPriority"] as System.Nullable<byte>;
            }
            set
            {
                ManagementObject["OldThreadPriority"] = value;
            }
        }
        public System.Nullable<byte> OldThreadState
        {
            get
            {
                // Returned as the raw byte, with no mapping to names.
                return ManagementObject["OldThreadState"] as System.Nullable<byte>;
            }
            set
            {
                ManagementObject["OldThreadState"] = value;
            }
        }
        public System.Nullable<byte> OldThreadWaitIdealProcessor
        {
            get
            {
                return ManagementObject["OldThreadWaitIdealProcessor"] as System.Nullable<byte>;
            }
            set
            {
                ManagementObject["OldThreadWaitIdealProcessor"] = value;
            }
        }
        public System.Nullable<byte> OldThreadWaitMode
        {
            get
            {
                return ManagementObject["OldThreadWaitMode"] as System.Nullable<byte>;
            }
            set
            {
                ManagementObject["OldThreadWaitMode"] = value;
            }
        }
        public System.Nullable<byte> OldThreadWaitReason
        {
            get
            {
                return ManagementObject["OldThreadWaitReason"] as System.Nullable<byte>;
            }
            set
            {
                ManagementObject["OldThreadWaitReason"] = value;
            }
        }
        public System.Nullable<byte> PreviousCState
        {
            get
            {
                // Read with the same byte cast as the other single-byte fields.
                return ManagementObject["PreviousCState"] as System.Nullable<byte>;
            }
            set
            {
                ManagementObject["PreviousCState"] = value;
            }
        }
        public System.Nullable<uint> Reserved
        {
            get
            {
                // Read as a uint here, whereas the SpinLock wrapper reads its Reserved property as
                // a byte array.
                return ManagementObject["Reserved"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Reserved"] = value;
            }
        }
        public System.Nullable<byte> SpareByte
        {
            get
            {
                return ManagementObject["SpareByte"] as System.Nullable<byte>;
            }
            set
            {
                ManagementObject["SpareByte"] = value;
            }
        }
        /// <summary>
        /// Stores the object unchecked, like every other wrapper constructor in this namespace.
        /// </summary>
        public CSwitch(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Uses using blocks like the DPC and SpinLock versions, so the searcher and the collection
        /// are disposed before the list is returned.
        /// </summary>
        public static System.Collections.Generic.IList<CSwitch> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<CSwitch> instances = new System.Collections.Generic.List<CSwitch>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            // A filter of "OldThreadId = 0" yields "select * from CSwitch where OldThreadId = 0".
            string queryText = "select * from CSwitch";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryText);
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (System.Management.ManagementObjectCollection results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject item in results)
                    {
                        instances.Add(new CSwitch(item));
                    }
                }
            }
            return instances;
        }
    }
}
