/*
 * Wraps classes from the WMI namespace Root\WMI: a file-operation record class and a set of
 * thread-pool trace classes, with one C# class for each WMI class. Each wrapper holds a single
 * ManagementObject and exposes typed properties that read and write that object's named values
 * through its string indexer. A static GetInstances on each class connects to a machine's Root\WMI
 * scope, runs a WQL select over its own class with an optional where clause, and wraps every
 * returned object in order. The classes share no state, and each GetInstances call builds its own
 * scope and searcher.
 */
namespace MelvoTro.root.wmi
{
    /// <summary>
    /// Typed view over one FileOperation WMI object, carrying its file, process, session, volume,
    /// timing and result fields.
    /// </summary>
    public class FileOperation
    {
        /// <summary>
        /// Every typed property below dereferences this object, so if it is null any property get
        /// or set throws NullReferenceException. It can be replaced after construction, and later
        /// reads then come from the new object.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Every scalar property follows this pattern. The getter uses an "as" cast, so it yields
        /// null when the value is absent or boxed as another type: a boxed uint 7 reads as 7, but a
        /// boxed int 7 reads as null. The setter assigns through the indexer and changes only this
        /// in-memory object, because no method in this document calls Put.
        /// </summary>
        public System.Nullable<uint> AccessToken { get { return (ManagementObject["AccessToken"] as System.Nullable<uint>); } set { ManagementObject["AccessToken"] = value; } }
        public System.Nullable<byte> CreateOnExisting { get { return (ManagementObject["CreateOnExisting"] as System.Nullable<byte>); } set { ManagementObject["CreateOnExisting"] = value; } }
        public string FileName { get { return (ManagementObject["FileName"] as string); } set { ManagementObject["FileName"] = value; } }
        public System.Nullable<ulong> FileObject { get { return (ManagementObject["FileObject"] as System.Nullable<ulong>); } set { ManagementObject["FileObject"] = value; } }
        public System.Nullable<uint> Flags { get { return (ManagementObject["Flags"] as System.Nullable<uint>); } set { ManagementObject["Flags"] = value; } }
        public System.Nullable<byte> IsDirectory { get { return (ManagementObject["IsDirectory"] as System.Nullable<byte>); } set { ManagementObject["IsDirectory"] = value; } }
        public System.Nullable<byte> IsFastIO { get { return (ManagementObject["IsFastIO"] as System.Nullable<byte>); } set { ManagementObject["IsFastIO"] = value; } }
        public System.Nullable<byte> IsPagingIO { get { return (ManagementObject["IsPagingIO"] as System.Nullable<byte>); } set { ManagementObject["IsPagingIO"] = value; } }
        /// <summary>
        /// Read as a nullable long, like ProcessCreateTime and StartTime below, so a boxed ulong or
        /// a string value here reads as null rather than being converted.
        /// </summary>
        public System.Nullable<long> LastAccessTime { get { return (ManagementObject["LastAccessTime"] as System.Nullable<long>); } set { ManagementObject["LastAccessTime"] = value; } }
        public System.Nullable<byte> MinorOperation { get { return (ManagementObject["MinorOperation"] as System.Nullable<byte>); } set { ManagementObject["MinorOperation"] = value; } }
        public System.Nullable<byte> Operation { get { return (ManagementObject["Operation"] as System.Nullable<byte>); } set { ManagementObject["Operation"] = value; } }
        /// <summary>
        /// Unlike the scalar properties, array values go through
        /// CIM_VolatileStorage.ToNullableByteArray on read. On write, the Nullable&lt;byte&gt;
        /// array is stored exactly as passed. PreviousValue and ResultData below work the same way.
        /// </summary>
        public System.Nullable<byte>[] OperationalParameters { get { return (MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["OperationalParameters"])); } set { ManagementObject["OperationalParameters"] = value; } }
        /// <summary>
        /// Holds a separate length field for OperationalParameters. The code does not check it
        /// against the array's size, and PreviousValueLength and ResultLength are also not checked
        /// against their arrays.
        /// </summary>
        public System.Nullable<uint> ParametersLength { get { return (ManagementObject["ParametersLength"] as System.Nullable<uint>); } set { ManagementObject["ParametersLength"] = value; } }
        public System.Nullable<byte>[] PreviousValue { get { return (MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["PreviousValue"])); } set { ManagementObject["PreviousValue"] = value; } }
        public System.Nullable<uint> PreviousValueLength { get { return (ManagementObject["PreviousValueLength"] as System.Nullable<uint>); } set { ManagementObject["PreviousValueLength"] = value; } }
        public System.Nullable<long> ProcessCreateTime { get { return (ManagementObject["ProcessCreateTime"] as System.Nullable<long>); } set { ManagementObject["ProcessCreateTime"] = value; } }
        public System.Nullable<uint> ProcessId { get { return (ManagementObject["ProcessId"] as System.Nullable<uint>); } set { ManagementObject["ProcessId"] = value; } }
        public System.Nullable<byte>[] ResultData { get { return (MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["ResultData"])); } set { ManagementObject["ResultData"] = value; } }
        public System.Nullable<uint> ResultLength { get { return (ManagementObject["ResultLength"] as System.Nullable<uint>); } set { ManagementObject["ResultLength"] = value; } }
        public System.Nullable<uint> SequenceNumber { get { return (ManagementObject["SequenceNumber"] as System.Nullable<uint>); } set { ManagementObject["SequenceNumber"] = value; } }
        public System.Nullable<uint> SessionId { get { return (ManagementObject["SessionId"] as System.Nullable<uint>); } set { ManagementObject["SessionId"] = value; } }
        public System.Nullable<uint> SidLength { get { return (ManagementObject["SidLength"] as System.Nullable<uint>); } set { ManagementObject["SidLength"] = value; } }
        public System.Nullable<long> StartTime { get { return (ManagementObject["StartTime"] as System.Nullable<long>); } set { ManagementObject["StartTime"] = value; } }
        public System.Nullable<uint> Status { get { return (ManagementObject["Status"] as System.Nullable<uint>); } set { ManagementObject["Status"] = value; } }
        /// <summary>
        /// Returned as a plain object with no typing or conversion, so callers receive whatever
        /// boxed value the WMI object holds for UserSID.
        /// </summary>
        public object UserSID { get { return (ManagementObject["UserSID"] as object); } set { ManagementObject["UserSID"] = value; } }
        public string VolumeDosName { get { return (ManagementObject["VolumeDosName"] as string); } set { ManagementObject["VolumeDosName"] = value; } }
        public string VolumeGuidName { get { return (ManagementObject["VolumeGuidName"] as string); } set { ManagementObject["VolumeGuidName"] = value; } }
        public string VolumeName { get { return (ManagementObject["VolumeName"] as string); } set { ManagementObject["VolumeName"] = value; } }
        public System.Nullable<ulong> WindowStation { get { return (ManagementObject["WindowStation"] as System.Nullable<ulong>); } set { ManagementObject["WindowStation"] = value; } }

        /// <summary>
        /// Stores the reference as given, without copying or validation. The object is expected to
        /// be an instance of the FileOperation WMI class, because property access goes by that
        /// class's names.
        /// </summary>
        public FileOperation(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns every FileOperation instance on the target machine that matches the optional WQL
        /// condition. Connection or query failures from Connect or Get are not caught and propagate
        /// to the caller. With no matches the result is an empty list, never null.
        /// </summary>
        public static System.Collections.Generic.IList<FileOperation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<FileOperation>();

            // Builds a WMI path such as \\.\Root\WMI for the default "." (the local machine) or
            // \\server1\Root\WMI for "server1". The name is inserted without validation.
            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connects before the searcher is created. The connectTimeout parameter is not applied
            // to this call; only the search options below use it.
            scope.Connect();

            string query = "select * from FileOperation";

            // A null or empty filter leaves the query as an unconditional select of all instances.
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is raw WQL placed after "where". For example, "ProcessId = 4"
                // produces select * from FileOperation where ProcessId = 4, and malformed text
                // only fails when the query runs.
                query = query + " where " + filter;
            }

            var objQuery = new System.Management.ObjectQuery(query);
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, objQuery))
            {
                // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so
                // the default 20 means a 20-minute limit and 0 means TimeSpan.Zero. It sets the
                // searcher's enumeration timeout, not the earlier Connect.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                // The results collection is disposed when the loop ends. The wrapped
                // ManagementObject items are still used after that through the returned list.
                using (var results = searcher.Get())
                {
                    // The explicit cast in foreach assumes every result is a ManagementObject. A
                    // result of another type would throw InvalidCastException.
                    foreach (System.Management.ManagementObject item in results)
                    {
                        list.Add(new FileOperation(item));
                    }
                }
            }

            return list;
        }
    }

    /// <summary>
    /// Wraps a ThreadPool WMI object and exposes no typed properties, so values must be read
    /// through ManagementObject directly.
    /// </summary>
    public class ThreadPool
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public ThreadPool(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Follows the same steps as FileOperation.GetInstances, with ThreadPool as the queried
        /// class: minutes-based search timeout, filter appended after "where", and searcher and
        /// results disposed by using blocks.
        /// </summary>
        public static System.Collections.Generic.IList<ThreadPool> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<ThreadPool>();

            // Local default "." gives \\.\Root\WMI, as in FileOperation.
            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string query = "select * from ThreadPool";

            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }

            var objQuery = new System.Management.ObjectQuery(query);
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, objQuery))
            {
                // connectTimeout 20 here also means 20 minutes of search timeout.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject item in results)
                    {
                        list.Add(new ThreadPool(item));
                    }
                }
            }

            return list;
        }
    }

    /// <summary>
    /// Wraps a ThreadPoolTrace_V2 WMI object with no typed properties, so callers read values
    /// through ManagementObject.
    /// </summary>
    public class ThreadPoolTrace_V2
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public ThreadPoolTrace_V2(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Runs the same select-and-wrap sequence, but without using blocks. The searcher and the
        /// collection from Get are not disposed in this method; the same shape recurs in most of
        /// the TP_V2 classes below.
        /// </summary>
        public static System.Collections.Generic.IList<ThreadPoolTrace_V2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<ThreadPoolTrace_V2>();

            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string query = "select * from ThreadPoolTrace_V2";

            if (!string.IsNullOrEmpty(filter))
            {
                // Given filter "PoolId = 2", the query becomes select * from ThreadPoolTrace_V2
                // where PoolId = 2.
                query = query + " where " + filter;
            }

            var objQuery = new System.Management.ObjectQuery(query);
            var searcher = new System.Management.ManagementObjectSearcher(scope, objQuery);
            // Set after construction and before Get, so it applies to this query's enumeration.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // Get is called once and enumerated directly. The result order is whatever the WMI
            // query returns.
            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                list.Add(new ThreadPoolTrace_V2(item));
            }

            return list;
        }
    }

    /// <summary>
    /// Exposes one typed field, PoolId, from a TP_V2_PoolCreateClose WMI object.
    /// </summary>
    public class TP_V2_PoolCreateClose
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Yields null unless the stored value is boxed as uint, following the "as" cast rule used
        /// throughout.
        /// </summary>
        public System.Nullable<uint> PoolId { get { return (ManagementObject["PoolId"] as System.Nullable<uint>); } set { ManagementObject["PoolId"] = value; } }

        public TP_V2_PoolCreateClose(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns the list of wrapped TP_V2_PoolCreateClose instances. Exceptions from Connect or
        /// Get propagate to the caller, and no matches yields an empty list.
        /// </summary>
        public static System.Collections.Generic.IList<TP_V2_PoolCreateClose> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<TP_V2_PoolCreateClose>();

            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string query = "select * from TP_V2_PoolCreateClose";

            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }

            var objQuery = new System.Management.ObjectQuery(query);
            var searcher = new System.Management.ManagementObjectSearcher(scope, objQuery);
            // Twenty by default means 20 minutes, because the value fills the minutes slot of
            // TimeSpan.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                list.Add(new TP_V2_PoolCreateClose(item));
            }

            return list;
        }
    }

    /// <summary>
    /// Exposes TaskId from a TP_V2_CBDequeue WMI object.
    /// </summary>
    public class TP_V2_CBDequeue
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<uint> TaskId { get { return (ManagementObject["TaskId"] as System.Nullable<uint>); } set { ManagementObject["TaskId"] = value; } }

        public TP_V2_CBDequeue(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Uses the same query pattern over TP_V2_CBDequeue, with the searcher not wrapped in
        /// using.
        /// </summary>
        public static System.Collections.Generic.IList<TP_V2_CBDequeue> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<TP_V2_CBDequeue>();

            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string query = "select * from TP_V2_CBDequeue";

            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }

            var objQuery = new System.Management.ObjectQuery(query);
            var searcher = new System.Management.ManagementObjectSearcher(scope, objQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                list.Add(new TP_V2_CBDequeue(item));
            }

            return list;
        }
    }

    /// <summary>
    /// Wraps TP_V2_TimerExpiration, which has timer fields; TP_V2_TimerSet below has the same
    /// fields plus Absolute.
    /// </summary>
    public class TP_V2_TimerExpiration
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The only 64-bit field in this class, read as nullable ulong. A value boxed as long reads
        /// as null.
        /// </summary>
        public System.Nullable<ulong> DueTime { get { return (ManagementObject["DueTime"] as System.Nullable<ulong>); } set { ManagementObject["DueTime"] = value; } }
        public System.Nullable<uint> Period { get { return (ManagementObject["Period"] as System.Nullable<uint>); } set { ManagementObject["Period"] = value; } }
        public System.Nullable<uint> SubQueue { get { return (ManagementObject["SubQueue"] as System.Nullable<uint>); } set { ManagementObject["SubQueue"] = value; } }
        public System.Nullable<uint> Timer { get { return (ManagementObject["Timer"] as System.Nullable<uint>); } set { ManagementObject["Timer"] = value; } }
        public System.Nullable<uint> WindowLength { get { return (ManagementObject["WindowLength"] as System.Nullable<uint>); } set { ManagementObject["WindowLength"] = value; } }

        public TP_V2_TimerExpiration(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries TP_V2_TimerExpiration with the optional where clause and wraps each result.
        /// </summary>
        public static System.Collections.Generic.IList<TP_V2_TimerExpiration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<TP_V2_TimerExpiration>();

            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string query = "select * from TP_V2_TimerExpiration";

            if (!string.IsNullOrEmpty(filter))
            {
                // Text is appended verbatim, so a filter of "SubQueue = 1" produces select * from
                // TP_V2_TimerExpiration where SubQueue = 1.
                query = query + " where " + filter;
            }

            var objQuery = new System.Management.ObjectQuery(query);
            var searcher = new System.Management.ManagementObjectSearcher(scope, objQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                list.Add(new TP_V2_TimerExpiration(item));
            }

            return list;
        }
    }

    /// <summary>
    /// Exposes only SubQueue from a TP_V2_TimerExpirationGroup WMI object.
    /// </summary>
    public class TP_V2_TimerExpirationGroup
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<uint> SubQueue { get { return (ManagementObject["SubQueue"] as System.Nullable<uint>); } set { ManagementObject["SubQueue"] = value; } }

        public TP_V2_TimerExpirationGroup(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Follows the non-using variant of the query pattern for TP_V2_TimerExpirationGroup.
        /// </summary>
        public static System.Collections.Generic.IList<TP_V2_TimerExpirationGroup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<TP_V2_TimerExpirationGroup>();

            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string query = "select * from TP_V2_TimerExpirationGroup";

            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }

            var objQuery = new System.Management.ObjectQuery(query);
            var searcher = new System.Management.ManagementObjectSearcher(scope, objQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                list.Add(new TP_V2_TimerExpirationGroup(item));
            }

            return list;
        }
    }

    /// <summary>
    /// Wraps TP_V2_TimerSet, with the same timer fields as TP_V2_TimerExpiration plus Absolute.
    /// </summary>
    public class TP_V2_TimerSet
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Read as nullable uint. Any other boxed type, such as bool, reads as null.
        /// </summary>
        public System.Nullable<uint> Absolute { get { return (ManagementObject["Absolute"] as System.Nullable<uint>); } set { ManagementObject["Absolute"] = value; } }
        public System.Nullable<ulong> DueTime { get { return (ManagementObject["DueTime"] as System.Nullable<ulong>); } set { ManagementObject["DueTime"] = value; } }
        public System.Nullable<uint> Period { get { return (ManagementObject["Period"] as System.Nullable<uint>); } set { ManagementObject["Period"] = value; } }
        public System.Nullable<uint> SubQueue { get { return (ManagementObject["SubQueue"] as System.Nullable<uint>); } set { ManagementObject["SubQueue"] = value; } }
        public System.Nullable<uint> Timer { get { return (ManagementObject["Timer"] as System.Nullable<uint>); } set { ManagementObject["Timer"] = value; } }
        public System.Nullable<uint> WindowLength { get { return (ManagementObject["WindowLength"] as System.Nullable<uint>); } set { ManagementObject["WindowLength"] = value; } }

        public TP_V2_TimerSet(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries TP_V2_TimerSet and wraps each returned object.
        /// </summary>
        public static System.Collections.Generic.IList<TP_V2_TimerSet> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<TP_V2_TimerSet>();

            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string query = "select * from TP_V2_TimerSet";

            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }

            var objQuery = new System.Management.ObjectQuery(query);
            var searcher = new System.Management.ManagementObjectSearcher(scope, objQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                list.Add(new TP_V2_TimerSet(item));
            }

            return list;
        }
    }

    /// <summary>
    /// Exposes CancelCount and TaskId from a TP_V2_CBCancel WMI object.
    /// </summary>
    public class TP_V2_CBCancel
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<uint> CancelCount { get { return (ManagementObject["CancelCount"] as System.Nullable<uint>); } set { ManagementObject["CancelCount"] = value; } }
        public System.Nullable<uint> TaskId { get { return (ManagementObject["TaskId"] as System.Nullable<uint>); } set { ManagementObject["TaskId"] = value; } }

        public TP_V2_CBCancel(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Runs the same select over TP_V2_CBCancel; a null or empty filter returns every instance.
        /// </summary>
        public static System.Collections.Generic.IList<TP_V2_CBCancel> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<TP_V2_CBCancel>();

            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string query = "select * from TP_V2_CBCancel";

            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }

            var objQuery = new System.Management.ObjectQuery(query);
            var searcher = new System.Management.ManagementObjectSearcher(scope, objQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                list.Add(new TP_V2_CBCancel(item));
            }

            return list;
        }
    }

    /// <summary>
    /// Exposes PoolId and ThreadNum from a TP_V2_ThreadSet WMI object.
    /// </summary>
    public class TP_V2_ThreadSet
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<uint> PoolId { get { return (ManagementObject["PoolId"] as System.Nullable<uint>); } set { ManagementObject["PoolId"] = value; } }
        public System.Nullable<uint> ThreadNum { get { return (ManagementObject["ThreadNum"] as System.Nullable<uint>); } set { ManagementObject["ThreadNum"] = value; } }

        public TP_V2_ThreadSet(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries TP_V2_ThreadSet and returns the wrapped results in enumeration order.
        /// </summary>
        public static System.Collections.Generic.IList<TP_V2_ThreadSet> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<TP_V2_ThreadSet>();

            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string query = "select * from TP_V2_ThreadSet";

            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }

            var objQuery = new System.Management.ObjectQuery(query);
            var searcher = new System.Management.ManagementObjectSearcher(scope, objQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                list.Add(new TP_V2_ThreadSet(item));
            }

            return list;
        }
    }

    /// <summary>
    /// Exposes DueTime, SubQueue and TolerableDelay from a TP_V2_TimerSetNtTimer WMI object.
    /// </summary>
    public class TP_V2_TimerSetNtTimer
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<ulong> DueTime { get { return (ManagementObject["DueTime"] as System.Nullable<ulong>); } set { ManagementObject["DueTime"] = value; } }
        public System.Nullable<uint> SubQueue { get { return (ManagementObject["SubQueue"] as System.Nullable<uint>); } set { ManagementObject["SubQueue"] = value; } }
        public System.Nullable<uint> TolerableDelay { get { return (ManagementObject["TolerableDelay"] as System.Nullable<uint>); } set { ManagementObject["TolerableDelay"] = value; } }

        public TP_V2_TimerSetNtTimer(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Uses the non-using query pattern for TP_V2_TimerSetNtTimer.
        /// </summary>
        public static System.Collections.Generic.IList<TP_V2_TimerSetNtTimer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<TP_V2_TimerSetNtTimer>();

            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string query = "select * from TP_V2_TimerSetNtTimer";

            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }

            var objQuery = new System.Management.ObjectQuery(query);
            var searcher = new System.Management.ManagementObjectSearcher(scope, objQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                list.Add(new TP_V2_TimerSetNtTimer(item));
            }

            return list;
        }
    }

    /// <summary>
    /// Wraps a TP_V2_CBEnqueue object, exposing five uint fields that include PoolId and TaskId.
    /// </summary>
    public class TP_V2_CBEnqueue
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<uint> CallbackContext { get { return (ManagementObject["CallbackContext"] as System.Nullable<uint>); } set { ManagementObject["CallbackContext"] = value; } }
        /// <summary>
        /// Typed as nullable uint. A value boxed as ulong would read as null through the "as" cast.
        /// </summary>
        public System.Nullable<uint> CallbackFunction { get { return (ManagementObject["CallbackFunction"] as System.Nullable<uint>); } set { ManagementObject["CallbackFunction"] = value; } }
        public System.Nullable<uint> PoolId { get { return (ManagementObject["PoolId"] as System.Nullable<uint>); } set { ManagementObject["PoolId"] = value; } }
        public System.Nullable<uint> SubProcessTag { get { return (ManagementObject["SubProcessTag"] as System.Nullable<uint>); } set { ManagementObject["SubProcessTag"] = value; } }
        public System.Nullable<uint> TaskId { get { return (ManagementObject["TaskId"] as System.Nullable<uint>); } set { ManagementObject["TaskId"] = value; } }

        public TP_V2_CBEnqueue(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Unlike its neighbouring TP_V2 classes, this method disposes the searcher and the result
        /// collection through using blocks, as FileOperation does.
        /// </summary>
        public static System.Collections.Generic.IList<TP_V2_CBEnqueue> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<TP_V2_CBEnqueue>();

            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string query = "select * from TP_V2_CBEnqueue";

            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }

            var objQuery = new System.Management.ObjectQuery(query);
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, objQuery))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                // Disposing the collection does not clear the list, which already holds references
                // to each wrapped item.
                using (var results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject item in results)
                    {
                        list.Add(new TP_V2_CBEnqueue(item));
                    }
                }
            }

            return list;
        }
    }

    /// <summary>
    /// Exposes SubQueue and Timer from a TP_V2_TimerCancelled WMI object.
    /// </summary>
    public class TP_V2_TimerCancelled
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<uint> SubQueue { get { return (ManagementObject["SubQueue"] as System.Nullable<uint>); } set { ManagementObject["SubQueue"] = value; } }
        public System.Nullable<uint> Timer { get { return (ManagementObject["Timer"] as System.Nullable<uint>); } set { ManagementObject["Timer"] = value; } }

        public TP_V2_TimerCancelled(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries TP_V2_TimerCancelled with the optional where clause and wraps each result.
        /// </summary>
        public static System.Collections.Generic.IList<TP_V2_TimerCancelled> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<TP_V2_TimerCancelled>();

            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string query = "select * from TP_V2_TimerCancelled";

            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }

            var objQuery = new System.Management.ObjectQuery(query);
            var searcher = new System.Management.ManagementObjectSearcher(scope, objQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                list.Add(new TP_V2_TimerCancelled(item));
            }

            return list;
        }
    }

    /// <summary>
    /// Wraps TP_V2_WTNodeSwitch, with current and next group, node and worker-count fields plus
    /// PoolId.
    /// </summary>
    public class TP_V2_WTNodeSwitch
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<uint> CurrentGroup { get { return (ManagementObject["CurrentGroup"] as System.Nullable<uint>); } set { ManagementObject["CurrentGroup"] = value; } }
        public System.Nullable<uint> CurrentNode { get { return (ManagementObject["CurrentNode"] as System.Nullable<uint>); } set { ManagementObject["CurrentNode"] = value; } }
        public System.Nullable<uint> CurrentWorkerCount { get { return (ManagementObject["CurrentWorkerCount"] as System.Nullable<uint>); } set { ManagementObject["CurrentWorkerCount"] = value; } }
        public System.Nullable<uint> NextGroup { get { return (ManagementObject["NextGroup"] as System.Nullable<uint>); } set { ManagementObject["NextGroup"] = value; } }
        public System.Nullable<uint> NextNode { get { return (ManagementObject["NextNode"] as System.Nullable<uint>); } set { ManagementObject["NextNode"] = value; } }
        public System.Nullable<uint> NextWorkerCount { get { return (ManagementObject["NextWorkerCount"] as System.Nullable<uint>); } set { ManagementObject["NextWorkerCount"] = value; } }
        public System.Nullable<uint> PoolId { get { return (ManagementObject["PoolId"] as System.Nullable<uint>); } set { ManagementObject["PoolId"] = value; } }

        public TP_V2_WTNodeSwitch(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Follows the same select-and-wrap sequence for TP_V2_WTNodeSwitch, again without using
        /// blocks.
        /// </summary>
        public static System.Collections.Generic.IList<TP_V2_WTNodeSwitch> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<TP_V2_WTNodeSwitch>();

            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string query = "select * from TP_V2_WTNodeSwitch";

            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }

            var objQuery = new System.Management.ObjectQuery(query);
            var searcher = new System.Management.ManagementObjectSearcher(scope, objQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                list.Add(new TP_V2_WTNodeSwitch(item));
            }

            return list;
        }
    }

    /// <summary>
    /// Wraps a ThreadPoolTrace WMI object with no typed properties, so callers use ManagementObject
    /// directly.
    /// </summary>
    public class ThreadPoolTrace
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public ThreadPoolTrace(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns every ThreadPoolTrace instance matching the optional filter. The scope and
        /// searcher are built fresh on each call, and nothing is cached between calls.
        /// </summary>
        public static System.Collections.Generic.IList<ThreadPoolTrace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<ThreadPoolTrace>();

            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string query = "select * from ThreadPoolTrace";

            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }

            var objQuery = new System.Management.ObjectQuery(query);
            var searcher = new System.Management.ManagementObjectSearcher(scope, objQuery);
            // connectTimeout counts minutes here as well: a value of 5 gives a 5-minute search
            // limit.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject item in searcher.Get())
            {
                list.Add(new ThreadPoolTrace(item));
            }

            return list;
        }
    }
}
