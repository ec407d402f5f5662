/*
 * Wraps WMI instances of the Win32_PerfRawData_Counters_SMBServerShares class so their properties
 * can be read and written as typed C# members. GetInstances builds a WQL query, runs it against
 * the root\cimv2 namespace of a chosen computer and wraps each returned ManagementObject in one
 * instance of the class. Every property then reads and writes that shared ManagementObject by
 * name, so nothing is cached and each get reflects whatever the wrapped object holds at that
 * moment. Values come back raw; no member derives an average, percentage or rate from them.
 */
namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Each instance holds a single ManagementObject. Construct it with a non-null object: every
    /// property dereferences ManagementObject directly, so a null one makes any get or set throw
    /// NullReferenceException.
    /// </summary>
    public class Win32_PerfRawData_Counters_SMBServerShares
    {
        /// <summary>
        /// The backing store for every property below. It is public and settable, so swapping it
        /// makes all properties read from the new object at once.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Every property follows this shape: the getter indexes the object by the WMI property
        /// name and converts with "as", so a null value, or a boxed value of any type other than
        /// the exact nullable type declared here, comes back as null rather than throwing. The
        /// setter writes into the in-memory object only; nothing in this class calls Put, so a
        /// change reaches WMI only if a caller commits it.
        /// </summary>
        public ulong? AvgBytesPerRead
        {
            get { return this.ManagementObject["AvgBytesPerRead"] as ulong?; }
            set { this.ManagementObject["AvgBytesPerRead"] = value; }
        }

        /// <summary>
        /// The _Base members are the raw partners of their counters; the class never divides one by
        /// the other, so a caller forming an average does it, e.g. 8192 over a base of 2 gives
        /// 4096.
        /// </summary>
        public uint? AvgBytesPerRead_Base
        {
            get { return this.ManagementObject["AvgBytesPerRead_Base"] as uint?; }
            set { this.ManagementObject["AvgBytesPerRead_Base"] = value; }
        }

        public ulong? AvgBytesPerWrite
        {
            get { return this.ManagementObject["AvgBytesPerWrite"] as ulong?; }
            set { this.ManagementObject["AvgBytesPerWrite"] = value; }
        }

        public uint? AvgBytesPerWrite_Base
        {
            get { return this.ManagementObject["AvgBytesPerWrite_Base"] as uint?; }
            set { this.ManagementObject["AvgBytesPerWrite_Base"] = value; }
        }

        public ulong? AvgDataBytesPerRequest
        {
            get { return this.ManagementObject["AvgDataBytesPerRequest"] as ulong?; }
            set { this.ManagementObject["AvgDataBytesPerRequest"] = value; }
        }

        public uint? AvgDataBytesPerRequest_Base
        {
            get { return this.ManagementObject["AvgDataBytesPerRequest_Base"] as uint?; }
            set { this.ManagementObject["AvgDataBytesPerRequest_Base"] = value; }
        }

        public ulong? AvgDataQueueLength
        {
            get { return this.ManagementObject["AvgDataQueueLength"] as ulong?; }
            set { this.ManagementObject["AvgDataQueueLength"] = value; }
        }

        public ulong? AvgReadQueueLength
        {
            get { return this.ManagementObject["AvgReadQueueLength"] as ulong?; }
            set { this.ManagementObject["AvgReadQueueLength"] = value; }
        }

        /// <summary>
        /// Unlike the byte averages above, the seconds-per-request counters are declared uint?
        /// rather than ulong?, so under the "as" rule they read as null whenever the stored value
        /// is boxed as any other numeric type.
        /// </summary>
        public uint? AvgsecPerDataRequest
        {
            get { return this.ManagementObject["AvgsecPerDataRequest"] as uint?; }
            set { this.ManagementObject["AvgsecPerDataRequest"] = value; }
        }

        public uint? AvgsecPerDataRequest_Base
        {
            get { return this.ManagementObject["AvgsecPerDataRequest_Base"] as uint?; }
            set { this.ManagementObject["AvgsecPerDataRequest_Base"] = value; }
        }

        public uint? AvgsecPerRead
        {
            get { return this.ManagementObject["AvgsecPerRead"] as uint?; }
            set { this.ManagementObject["AvgsecPerRead"] = value; }
        }

        public uint? AvgsecPerRead_Base
        {
            get { return this.ManagementObject["AvgsecPerRead_Base"] as uint?; }
            set { this.ManagementObject["AvgsecPerRead_Base"] = value; }
        }

        public uint? AvgsecPerRequest
        {
            get { return this.ManagementObject["AvgsecPerRequest"] as uint?; }
            set { this.ManagementObject["AvgsecPerRequest"] = value; }
        }

        public uint? AvgsecPerRequest_Base
        {
            get { return this.ManagementObject["AvgsecPerRequest_Base"] as uint?; }
            set { this.ManagementObject["AvgsecPerRequest_Base"] = value; }
        }

        public uint? AvgsecPerWrite
        {
            get { return this.ManagementObject["AvgsecPerWrite"] as uint?; }
            set { this.ManagementObject["AvgsecPerWrite"] = value; }
        }

        public uint? AvgsecPerWrite_Base
        {
            get { return this.ManagementObject["AvgsecPerWrite_Base"] as uint?; }
            set { this.ManagementObject["AvgsecPerWrite_Base"] = value; }
        }

        public ulong? AvgWriteQueueLength
        {
            get { return this.ManagementObject["AvgWriteQueueLength"] as ulong?; }
            set { this.ManagementObject["AvgWriteQueueLength"] = value; }
        }

        /// <summary>
        /// Caption, Description and Name are strings; a missing or non-string value reads as null.
        /// </summary>
        public string Caption
        {
            get { return this.ManagementObject["Caption"] as string; }
            set { this.ManagementObject["Caption"] = value; }
        }

        public ulong? CurrentDataQueueLength
        {
            get { return this.ManagementObject["CurrentDataQueueLength"] as ulong?; }
            set { this.ManagementObject["CurrentDataQueueLength"] = value; }
        }

        public ulong? CurrentDurableOpenFileCount
        {
            get { return this.ManagementObject["CurrentDurableOpenFileCount"] as ulong?; }
            set { this.ManagementObject["CurrentDurableOpenFileCount"] = value; }
        }

        public ulong? CurrentOpenFileCount
        {
            get { return this.ManagementObject["CurrentOpenFileCount"] as ulong?; }
            set { this.ManagementObject["CurrentOpenFileCount"] = value; }
        }

        public ulong? CurrentPendingRequests
        {
            get { return this.ManagementObject["CurrentPendingRequests"] as ulong?; }
            set { this.ManagementObject["CurrentPendingRequests"] = value; }
        }

        public ulong? DataBytesPersec
        {
            get { return this.ManagementObject["DataBytesPersec"] as ulong?; }
            set { this.ManagementObject["DataBytesPersec"] = value; }
        }

        public uint? DataRequestsPersec
        {
            get { return this.ManagementObject["DataRequestsPersec"] as uint?; }
            set { this.ManagementObject["DataRequestsPersec"] = value; }
        }

        public string Description
        {
            get { return this.ManagementObject["Description"] as string; }
            set { this.ManagementObject["Description"] = value; }
        }

        public ulong? FilesOpenedPersec
        {
            get { return this.ManagementObject["FilesOpenedPersec"] as ulong?; }
            set { this.ManagementObject["FilesOpenedPersec"] = value; }
        }

        /// <summary>
        /// The Frequency_ and Timestamp_ members are returned exactly as stored; no property here
        /// combines them with any counter to turn a raw value into a per-second figure.
        /// </summary>
        public ulong? Frequency_Object
        {
            get { return this.ManagementObject["Frequency_Object"] as ulong?; }
            set { this.ManagementObject["Frequency_Object"] = value; }
        }

        public ulong? Frequency_PerfTime
        {
            get { return this.ManagementObject["Frequency_PerfTime"] as ulong?; }
            set { this.ManagementObject["Frequency_PerfTime"] = value; }
        }

        public ulong? Frequency_Sys100NS
        {
            get { return this.ManagementObject["Frequency_Sys100NS"] as ulong?; }
            set { this.ManagementObject["Frequency_Sys100NS"] = value; }
        }

        public ulong? MetadataRequestsPersec
        {
            get { return this.ManagementObject["MetadataRequestsPersec"] as ulong?; }
            set { this.ManagementObject["MetadataRequestsPersec"] = value; }
        }

        public string Name
        {
            get { return this.ManagementObject["Name"] as string; }
            set { this.ManagementObject["Name"] = value; }
        }

        /// <summary>
        /// Both this percentage and its _Base are ulong?, whereas most other _Base members are
        /// uint?, so each base has to be read with its own declared type.
        /// </summary>
        public ulong? PercentPersistentHandles
        {
            get { return this.ManagementObject["PercentPersistentHandles"] as ulong?; }
            set { this.ManagementObject["PercentPersistentHandles"] = value; }
        }

        public ulong? PercentPersistentHandles_Base
        {
            get { return this.ManagementObject["PercentPersistentHandles_Base"] as ulong?; }
            set { this.ManagementObject["PercentPersistentHandles_Base"] = value; }
        }

        public ulong? PercentResilientHandles
        {
            get { return this.ManagementObject["PercentResilientHandles"] as ulong?; }
            set { this.ManagementObject["PercentResilientHandles"] = value; }
        }

        public ulong? PercentResilientHandles_Base
        {
            get { return this.ManagementObject["PercentResilientHandles_Base"] as ulong?; }
            set { this.ManagementObject["PercentResilientHandles_Base"] = value; }
        }

        public ulong? ReadBytesPersec
        {
            get { return this.ManagementObject["ReadBytesPersec"] as ulong?; }
            set { this.ManagementObject["ReadBytesPersec"] = value; }
        }

        public uint? ReadRequestsPersec
        {
            get { return this.ManagementObject["ReadRequestsPersec"] as uint?; }
            set { this.ManagementObject["ReadRequestsPersec"] = value; }
        }

        public ulong? ReceivedBytesPersec
        {
            get { return this.ManagementObject["ReceivedBytesPersec"] as ulong?; }
            set { this.ManagementObject["ReceivedBytesPersec"] = value; }
        }

        /// <summary>
        /// Declared ulong? while the read, write and data request counters are uint?, so mixing
        /// them in arithmetic needs a widening of the uint? values.
        /// </summary>
        public ulong? RequestsPersec
        {
            get { return this.ManagementObject["RequestsPersec"] as ulong?; }
            set { this.ManagementObject["RequestsPersec"] = value; }
        }

        public ulong? SentBytesPersec
        {
            get { return this.ManagementObject["SentBytesPersec"] as ulong?; }
            set { this.ManagementObject["SentBytesPersec"] = value; }
        }

        public ulong? Timestamp_Object
        {
            get { return this.ManagementObject["Timestamp_Object"] as ulong?; }
            set { this.ManagementObject["Timestamp_Object"] = value; }
        }

        public ulong? Timestamp_PerfTime
        {
            get { return this.ManagementObject["Timestamp_PerfTime"] as ulong?; }
            set { this.ManagementObject["Timestamp_PerfTime"] = value; }
        }

        public ulong? Timestamp_Sys100NS
        {
            get { return this.ManagementObject["Timestamp_Sys100NS"] as ulong?; }
            set { this.ManagementObject["Timestamp_Sys100NS"] = value; }
        }

        public ulong? TotalDurableHandleReopenCount
        {
            get { return this.ManagementObject["TotalDurableHandleReopenCount"] as ulong?; }
            set { this.ManagementObject["TotalDurableHandleReopenCount"] = value; }
        }

        public ulong? TotalFailedDurableHandleReopenCount
        {
            get { return this.ManagementObject["TotalFailedDurableHandleReopenCount"] as ulong?; }
            set { this.ManagementObject["TotalFailedDurableHandleReopenCount"] = value; }
        }

        public ulong? TotalFailedPersistentHandleReopenCount
        {
            get { return this.ManagementObject["TotalFailedPersistentHandleReopenCount"] as ulong?; }
            set { this.ManagementObject["TotalFailedPersistentHandleReopenCount"] = value; }
        }

        public ulong? TotalFailedResilientHandleReopenCount
        {
            get { return this.ManagementObject["TotalFailedResilientHandleReopenCount"] as ulong?; }
            set { this.ManagementObject["TotalFailedResilientHandleReopenCount"] = value; }
        }

        public ulong? TotalFileOpenCount
        {
            get { return this.ManagementObject["TotalFileOpenCount"] as ulong?; }
            set { this.ManagementObject["TotalFileOpenCount"] = value; }
        }

        public ulong? TotalPersistentHandleReopenCount
        {
            get { return this.ManagementObject["TotalPersistentHandleReopenCount"] as ulong?; }
            set { this.ManagementObject["TotalPersistentHandleReopenCount"] = value; }
        }

        public ulong? TotalResilientHandleReopenCount
        {
            get { return this.ManagementObject["TotalResilientHandleReopenCount"] as ulong?; }
            set { this.ManagementObject["TotalResilientHandleReopenCount"] = value; }
        }

        public ulong? TransferredBytesPersec
        {
            get { return this.ManagementObject["TransferredBytesPersec"] as ulong?; }
            set { this.ManagementObject["TransferredBytesPersec"] = value; }
        }

        public ulong? TreeConnectCount
        {
            get { return this.ManagementObject["TreeConnectCount"] as ulong?; }
            set { this.ManagementObject["TreeConnectCount"] = value; }
        }

        public ulong? WriteBytesPersec
        {
            get { return this.ManagementObject["WriteBytesPersec"] as ulong?; }
            set { this.ManagementObject["WriteBytesPersec"] = value; }
        }

        public uint? WriteRequestsPersec
        {
            get { return this.ManagementObject["WriteRequestsPersec"] as uint?; }
            set { this.ManagementObject["WriteRequestsPersec"] = value; }
        }

        /// <summary>
        /// Stores the object without copying or checking it; the wrapper and whoever else holds the
        /// same reference see each other's property changes.
        /// </summary>
        public Win32_PerfRawData_Counters_SMBServerShares(System.Management.ManagementObject obj) { this.ManagementObject = obj; }

        /// <summary>
        /// Returns a new list each call, empty rather than null when no instance matches. Failures
        /// in connecting or querying propagate as exceptions from System.Management instead of
        /// producing a partial list.
        /// </summary>
        public static System.Collections.Generic.IList<Win32_PerfRawData_Counters_SMBServerShares> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new System.Collections.Generic.List<Win32_PerfRawData_Counters_SMBServerShares>();
            // Builds a UNC-style namespace path from computerName; with the default "." the path
            // is \\.\root\cimv2, which addresses the local machine.
            var scope = new System.Management.ManagementScope($@"\\{computerName}\root\cimv2");
            // Connecting explicitly here means an unreachable host or denied access fails before
            // any query is built. The scope's connection options are left at their defaults, so
            // connectTimeout plays no part in this step.
            scope.Connect();
            // Selects every property of every instance; the class name in the query matches the
            // one the wrapper expects, so each result maps onto these properties.
            string queryString = $"select * from Win32_PerfRawData_Counters_SMBServerShares";
            // A null or empty filter leaves the query unrestricted and returns all instances.
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is appended verbatim as a WQL where clause, e.g. filter
                // "Name='Data'" yields "select * from Win32_PerfRawData_Counters_SMBServerShares
                // where Name='Data'". Its syntax is not checked here, so a malformed filter only
                // fails when the searcher runs.
                queryString += $" where {filter}";
            }

            var query = new System.Management.ObjectQuery(queryString);
            // The searcher is disposed when the block ends, after every result has been wrapped.
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so
                // the default 20 means twenty minutes and a value of 1 means one minute, not one
                // second. This limit applies to the search, not to the Connect call above.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // Get runs the query at this point; the returned collection is disposed after
                // enumeration, while the list keeps references to the individual objects.
                using (var results = searcher.Get())
                {
                    // Each enumerated item is cast to ManagementObject by the foreach, which
                    // throws InvalidCastException if an item is of another ManagementBaseObject
                    // type.
                    foreach (System.Management.ManagementObject obj in results)
                    {
                        // Results are added in the order the enumeration yields them; no sorting
                        // or removal of duplicates takes place.
                        instances.Add(new Win32_PerfRawData_Counters_SMBServerShares(obj));
                    }
                }
            }

            // The caller owns the returned wrappers and their ManagementObjects; later property
            // reads go to those objects rather than issuing a new query.
            return instances;
        }
    }
}
