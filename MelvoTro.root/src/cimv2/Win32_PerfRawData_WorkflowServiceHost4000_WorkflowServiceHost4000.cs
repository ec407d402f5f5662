/*
 * Wraps instances of the WMI class
 * Win32_PerfRawData_WorkflowServiceHost4000_WorkflowServiceHost4000 from root\cimv2 as typed
 * properties backed by one ManagementObject per instance. GetInstances connects to the chosen
 * computer, queries the class with an optional WQL condition, and wraps each result. Every
 * property value, including the _Base and PerSecond entries, is returned as read from the object.
 * No calculation using the frequency or timestamp properties happens in this class.
 */
using System;
using System.Collections.Generic;
using System.Management; 

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Each property is a lookup on the shared ManagementObject. The class holds no other state.
    /// </summary>
    public class Win32_PerfRawData_WorkflowServiceHost4000_WorkflowServiceHost4000
    {
        /// <summary>
        /// Shared by all properties. A null value here makes every getter and setter throw
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Returned as stored. Any ratio between this value and its _Base partner is left to the
        /// caller, since the class never reads the two together.
        /// </summary>
        public UInt32? AverageWorkflowLoadTime
        {
            get
            {
                return ManagementObject["AverageWorkflowLoadTime"] as UInt32?;
            }
            set
            {
                this.ManagementObject["AverageWorkflowLoadTime"] = value;
            }
        }
        
        /// <summary>
        /// The _Base partner is an ordinary property with its own key. Reading it gives the stored
        /// value, and a missing or differently typed value gives null.
        /// </summary>
        public UInt32? AverageWorkflowLoadTime_Base
        {
            get
            {
                return ManagementObject["AverageWorkflowLoadTime_Base"] as UInt32?;
            }
            set
            {
                this.ManagementObject["AverageWorkflowLoadTime_Base"] = value;
            }
        }
        
        /// <summary>
        /// Follows the same pairing as the load time: the value and its _Base partner are separate
        /// lookups taken from the same retrieved object.
        /// </summary>
        public UInt32? AverageWorkflowPersistTime
        {
            get
            {
                return ManagementObject["AverageWorkflowPersistTime"] as UInt32?;
            }
            set
            {
                this.ManagementObject["AverageWorkflowPersistTime"] = value;
            }
        }
        
        public UInt32? AverageWorkflowPersistTime_Base
        {
            get
            {
                return ManagementObject["AverageWorkflowPersistTime_Base"] as UInt32?;
            }
            set
            {
                this.ManagementObject["AverageWorkflowPersistTime_Base"] = value;
            }
        }
        
        /// <summary>
        /// The as-cast returns null for a null value or a non-string value instead of throwing.
        /// </summary>
        public String Caption
        {
            get
            {
                return ManagementObject["Caption"] as String;
            }
            // Writes only to the in-memory object. Nothing here calls Put, so WMI itself is
            // unchanged.
            set
            {
                this.ManagementObject["Caption"] = value;
            }
        }
        
        public String Description
        {
            get
            {
                return ManagementObject["Description"] as String;
            }
            set
            {
                this.ManagementObject["Description"] = value;
            }
        }
        
        /// <summary>
        /// The frequency and timestamp properties are read as UInt64?, so only a boxed ulong
        /// unboxes. Other integer types read as null.
        /// </summary>
        public UInt64? Frequency_Object
        {
            get
            {
                return ManagementObject["Frequency_Object"] as UInt64?;
            }
            set
            {
                this.ManagementObject["Frequency_Object"] = value;
            }
        }
        
        public UInt64? Frequency_PerfTime
        {
            get
            {
                return ManagementObject["Frequency_PerfTime"] as UInt64?;
            }
            set
            {
                this.ManagementObject["Frequency_PerfTime"] = value;
            }
        }
        
        public UInt64? Frequency_Sys100NS
        {
            get
            {
                return ManagementObject["Frequency_Sys100NS"] as UInt64?;
            }
            set
            {
                this.ManagementObject["Frequency_Sys100NS"] = value;
            }
        }
        
        public String Name
        {
            get
            {
                return ManagementObject["Name"] as String;
            }
            set
            {
                this.ManagementObject["Name"] = value;
            }
        }
        
        /// <summary>
        /// A caller working out rates from raw counters has to take timestamps and counters from
        /// the same wrapper so that all the values come from one retrieval.
        /// </summary>
        public UInt64? Timestamp_Object
        {
            get
            {
                return ManagementObject["Timestamp_Object"] as UInt64?;
            }
            set
            {
                this.ManagementObject["Timestamp_Object"] = value;
            }
        }
        
        public UInt64? Timestamp_PerfTime
        {
            get
            {
                return ManagementObject["Timestamp_PerfTime"] as UInt64?;
            }
            set
            {
                this.ManagementObject["Timestamp_PerfTime"] = value;
            }
        }
        
        public UInt64? Timestamp_Sys100NS
        {
            get
            {
                return ManagementObject["Timestamp_Sys100NS"] as UInt64?;
            }
            set
            {
                this.ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }
        
        /// <summary>
        /// The plain counts and their PerSecond twins, such as WorkflowsAborted and
        /// WorkflowsAbortedPerSecond, are stored under separate keys. Neither is computed from the
        /// other here.
        /// </summary>
        public UInt32? WorkflowsAborted
        {
            get
            {
                return ManagementObject["WorkflowsAborted"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkflowsAborted"] = value;
            }
        }
        
        /// <summary>
        /// The PerSecond value is returned raw, with no division by elapsed time in this class.
        /// </summary>
        public UInt32? WorkflowsAbortedPerSecond
        {
            get
            {
                return ManagementObject["WorkflowsAbortedPerSecond"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkflowsAbortedPerSecond"] = value;
            }
        }
        
        public UInt32? WorkflowsCompleted
        {
            get
            {
                return ManagementObject["WorkflowsCompleted"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkflowsCompleted"] = value;
            }
        }
        
        public UInt32? WorkflowsCompletedPerSecond
        {
            get
            {
                return ManagementObject["WorkflowsCompletedPerSecond"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkflowsCompletedPerSecond"] = value;
            }
        }
        
        public UInt32? WorkflowsCreated
        {
            get
            {
                return ManagementObject["WorkflowsCreated"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkflowsCreated"] = value;
            }
        }
        
        public UInt32? WorkflowsCreatedPerSecond
        {
            get
            {
                return ManagementObject["WorkflowsCreatedPerSecond"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkflowsCreatedPerSecond"] = value;
            }
        }
        
        /// <summary>
        /// Like every counter in this class, the value reflects the object at retrieval time. A
        /// fresh GetInstances call is needed to see newer numbers.
        /// </summary>
        public UInt32? WorkflowsExecuting
        {
            get
            {
                return ManagementObject["WorkflowsExecuting"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkflowsExecuting"] = value;
            }
        }
        
        public UInt32? WorkflowsIdlePerSecond
        {
            get
            {
                return ManagementObject["WorkflowsIdlePerSecond"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkflowsIdlePerSecond"] = value;
            }
        }
        
        public UInt32? WorkflowsInMemory
        {
            get
            {
                return ManagementObject["WorkflowsInMemory"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkflowsInMemory"] = value;
            }
        }
        
        public UInt32? WorkflowsLoaded
        {
            get
            {
                return ManagementObject["WorkflowsLoaded"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkflowsLoaded"] = value;
            }
        }
        
        public UInt32? WorkflowsLoadedPerSecond
        {
            get
            {
                return ManagementObject["WorkflowsLoadedPerSecond"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkflowsLoadedPerSecond"] = value;
            }
        }
        
        public UInt32? WorkflowsPersisted
        {
            get
            {
                return ManagementObject["WorkflowsPersisted"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkflowsPersisted"] = value;
            }
        }
        
        public UInt32? WorkflowsPersistedPerSecond
        {
            get
            {
                return ManagementObject["WorkflowsPersistedPerSecond"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkflowsPersistedPerSecond"] = value;
            }
        }
        
        public UInt32? WorkflowsSuspended
        {
            get
            {
                return ManagementObject["WorkflowsSuspended"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkflowsSuspended"] = value;
            }
        }
        
        public UInt32? WorkflowsSuspendedPerSecond
        {
            get
            {
                return ManagementObject["WorkflowsSuspendedPerSecond"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkflowsSuspendedPerSecond"] = value;
            }
        }
        
        public UInt32? WorkflowsTerminated
        {
            get
            {
                return ManagementObject["WorkflowsTerminated"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkflowsTerminated"] = value;
            }
        }
        
        public UInt32? WorkflowsTerminatedPerSecond
        {
            get
            {
                return ManagementObject["WorkflowsTerminatedPerSecond"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkflowsTerminatedPerSecond"] = value;
            }
        }
        
        public UInt32? WorkflowsUnloaded
        {
            get
            {
                return ManagementObject["WorkflowsUnloaded"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkflowsUnloaded"] = value;
            }
        }
        
        public UInt32? WorkflowsUnloadedPerSecond
        {
            get
            {
                return ManagementObject["WorkflowsUnloadedPerSecond"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkflowsUnloadedPerSecond"] = value;
            }
        }
        
        /// <summary>
        /// Keeps the given object with no null check. A null only surfaces on the first property
        /// access.
        /// </summary>
        public Win32_PerfRawData_WorkflowServiceHost4000_WorkflowServiceHost4000(ManagementObject obj)
        {
            ManagementObject = obj; 
        }
        
        /// <summary>
        /// Return a collection of instances of the Win32_PerfRawData_WorkflowServiceHost4000_WorkflowServiceHost4000 WMI class.
        /// </summary>
        /// <param name="computerName">Targeted computer. By default, it is the local computer (localhost, or .).</param>
        /// <param name="filter">Filter is used to restrict the result list. It has to be written in WQL.</param>
        /// <param name="connectTimeout">The time-out to  wait to connect to the computer, in seconds. By default, it is 20s.</param>
        public static IList<Win32_PerfRawData_WorkflowServiceHost4000_WorkflowServiceHost4000> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_PerfRawData_WorkflowServiceHost4000_WorkflowServiceHost4000>();
            
            // The default computer name "." yields \\.\root\cimv2, and the explicit Connect makes
            // connection failures throw before the query runs.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var queryString = $"select * from Win32_PerfRawData_WorkflowServiceHost4000_WorkflowServiceHost4000";
            // Null or empty means no where clause. Any other filter is appended verbatim, so it
            // must be a valid WQL condition.
            if (!string.IsNullOrEmpty(filter)) queryString += $" where {filter}";
            
            ObjectQuery query = new ObjectQuery(queryString);
            using (ManagementObjectSearcher moSearcher = new ManagementObjectSearcher(scope, query))
            {
                // The seconds count becomes a TimeSpan, so 20 gives 00:00:20 on the searcher's
                // options.
                moSearcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
                
                using (ManagementObjectCollection moCollection = moSearcher.Get())
                {
                    // One wrapper per returned object. The searcher and the collection are
                    // disposed when their using blocks end.
                    foreach (ManagementObject mo in moCollection) result.Add(new Win32_PerfRawData_WorkflowServiceHost4000_WorkflowServiceHost4000(mo));
                }
            }
            
            // An empty list comes back when nothing matches, never null.
            return result;
        }
    }
}
