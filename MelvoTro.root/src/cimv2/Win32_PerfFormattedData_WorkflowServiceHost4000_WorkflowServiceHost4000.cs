/*
 * Wraps one WMI instance of the formatted workflow service host performance class and collects
 * such instances from a computer. GetInstances opens root\cimv2, queries the class with an
 * optional WQL condition, and wraps each result. The searcher and result collection are disposed
 * once the list is filled. Each property is a typed read or write of one named value on the held
 * ManagementObject. Writes stay in that local object, since nothing here calls Put.
 */
namespace MelvoTro.root.cimv2
{
    // Win32_PerfFormattedData_WorkflowServiceHost4000_WorkflowServiceHost4000
    public class Win32_PerfFormattedData_WorkflowServiceHost4000_WorkflowServiceHost4000
    {
        /// <summary>
        /// Shared by every accessor. Swapping it at run time makes all later reads and writes hit
        /// the new object, and a null here makes each accessor throw a NullReferenceException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public uint? AverageWorkflowLoadTime
        {
            // Reading yields null when the value is absent or is not boxed as exactly uint. An
            // unknown property name throws a ManagementException from the indexer instead.
            get { return ManagementObject["AverageWorkflowLoadTime"] as uint?; }
            // Assigning updates only the in-memory object. Assigning null clears the stored value.
            set { ManagementObject["AverageWorkflowLoadTime"] = value; }
        }
        public uint? AverageWorkflowPersistTime
        {
            get { return ManagementObject["AverageWorkflowPersistTime"] as uint?; }
            set { ManagementObject["AverageWorkflowPersistTime"] = value; }
        }
        public string Caption
        {
            // A value that is not a string reads as null rather than throwing.
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        public ulong? Frequency_Object
        {
            // The six Frequency and Timestamp values are 64-bit and read as ulong?. A value boxed
            // as a smaller integer type would read as null, because the as-cast does not convert.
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
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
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
        public uint? WorkflowsAborted
        {
            get { return ManagementObject["WorkflowsAborted"] as uint?; }
            set { ManagementObject["WorkflowsAborted"] = value; }
        }
        /// <summary>
        /// Rate values such as this one are read as stored, as uint?. No arithmetic is applied to
        /// them here.
        /// </summary>
        public uint? WorkflowsAbortedPerSecond
        {
            get { return ManagementObject["WorkflowsAbortedPerSecond"] as uint?; }
            set { ManagementObject["WorkflowsAbortedPerSecond"] = value; }
        }
        public uint? WorkflowsCompleted
        {
            get { return ManagementObject["WorkflowsCompleted"] as uint?; }
            set { ManagementObject["WorkflowsCompleted"] = value; }
        }
        public uint? WorkflowsCompletedPerSecond
        {
            get { return ManagementObject["WorkflowsCompletedPerSecond"] as uint?; }
            set { ManagementObject["WorkflowsCompletedPerSecond"] = value; }
        }
        public uint? WorkflowsCreated
        {
            get { return ManagementObject["WorkflowsCreated"] as uint?; }
            set { ManagementObject["WorkflowsCreated"] = value; }
        }
        public uint? WorkflowsCreatedPerSecond
        {
            get { return ManagementObject["WorkflowsCreatedPerSecond"] as uint?; }
            set { ManagementObject["WorkflowsCreatedPerSecond"] = value; }
        }
        public uint? WorkflowsExecuting
        {
            get { return ManagementObject["WorkflowsExecuting"] as uint?; }
            set { ManagementObject["WorkflowsExecuting"] = value; }
        }
        public uint? WorkflowsIdlePerSecond
        {
            get { return ManagementObject["WorkflowsIdlePerSecond"] as uint?; }
            set { ManagementObject["WorkflowsIdlePerSecond"] = value; }
        }
        public uint? WorkflowsInMemory
        {
            get { return ManagementObject["WorkflowsInMemory"] as uint?; }
            set { ManagementObject["WorkflowsInMemory"] = value; }
        }
        public uint? WorkflowsLoaded
        {
            get { return ManagementObject["WorkflowsLoaded"] as uint?; }
            set { ManagementObject["WorkflowsLoaded"] = value; }
        }
        public uint? WorkflowsLoadedPerSecond
        {
            get { return ManagementObject["WorkflowsLoadedPerSecond"] as uint?; }
            set { ManagementObject["WorkflowsLoadedPerSecond"] = value; }
        }
        public uint? WorkflowsPersisted
        {
            get { return ManagementObject["WorkflowsPersisted"] as uint?; }
            set { ManagementObject["WorkflowsPersisted"] = value; }
        }
        public uint? WorkflowsPersistedPerSecond
        {
            get { return ManagementObject["WorkflowsPersistedPerSecond"] as uint?; }
            set { ManagementObject["WorkflowsPersistedPerSecond"] = value; }
        }
        public uint? WorkflowsSuspended
        {
            get { return ManagementObject["WorkflowsSuspended"] as uint?; }
            set { ManagementObject["WorkflowsSuspended"] = value; }
        }
        public uint? WorkflowsSuspendedPerSecond
        {
            get { return ManagementObject["WorkflowsSuspendedPerSecond"] as uint?; }
            set { ManagementObject["WorkflowsSuspendedPerSecond"] = value; }
        }
        public uint? WorkflowsTerminated
        {
            get { return ManagementObject["WorkflowsTerminated"] as uint?; }
            set { ManagementObject["WorkflowsTerminated"] = value; }
        }
        public uint? WorkflowsTerminatedPerSecond
        {
            get { return ManagementObject["WorkflowsTerminatedPerSecond"] as uint?; }
            set { ManagementObject["WorkflowsTerminatedPerSecond"] = value; }
        }
        public uint? WorkflowsUnloaded
        {
            get { return ManagementObject["WorkflowsUnloaded"] as uint?; }
            set { ManagementObject["WorkflowsUnloaded"] = value; }
        }
        public uint? WorkflowsUnloadedPerSecond
        {
            get { return ManagementObject["WorkflowsUnloadedPerSecond"] as uint?; }
            set { ManagementObject["WorkflowsUnloadedPerSecond"] = value; }
        }

        /// <summary>
        /// Keeps the given object without validating it. A null or mismatched object fails only
        /// when a property is first used.
        /// </summary>
        public Win32_PerfFormattedData_WorkflowServiceHost4000_WorkflowServiceHost4000(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Produces a new list on each call, empty when nothing matches. A computerName of "."
        /// means the local machine. The filter is appended verbatim after where, so the caller must
        /// supply valid WQL with its own quoting. connectTimeout is in minutes.
        /// </summary>
        public static System.Collections.Generic.IList<Win32_PerfFormattedData_WorkflowServiceHost4000_WorkflowServiceHost4000> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new System.Collections.Generic.List<Win32_PerfFormattedData_WorkflowServiceHost4000_WorkflowServiceHost4000>();

            // For computerName host2 this builds the path \\host2\root\cimv2.
            var scope = new System.Management.ManagementScope($@"\\{computerName}\root\cimv2");
            // Connecting first makes connection and access errors throw before any query runs.
            scope.Connect();

            string queryClause = $"select * from Win32_PerfFormattedData_WorkflowServiceHost4000_WorkflowServiceHost4000";
            // A null or empty filter skips the where clause entirely. A filter of Name = 'x'
            // yields select * from the class where Name = 'x'.
            if (!string.IsNullOrEmpty(filter))
            {
                queryClause += $" where {filter}";
            }
                
            var query = new System.Management.ObjectQuery(queryClause);
            // The using blocks dispose the searcher and the result collection when the loop ends,
            // including when wrapping throws. The wrapped objects already placed in the list are
            // still returned after that disposal.
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                // The TimeSpan is built from hours, minutes and seconds, so the default of 20
                // means 20 minutes and 3 means 3 minutes. It applies to the query's enumeration,
                // not to the Connect call.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    // Each object is wrapped as is and in the order the collection yields it.
                    // Nothing is filtered or copied beyond that.
                    foreach (System.Management.ManagementObject obj in results)
                    {
                        instances.Add(new Win32_PerfFormattedData_WorkflowServiceHost4000_WorkflowServiceHost4000(obj));
                    }
                }
            }

            return instances;
        }
    }
}
