/*
 * Wraps instances of the WMI class ProcessorStatus in the root\WMI namespace. Its properties read
 * and write values on the wrapped ManagementObject by name, with PerfStates passed through uncast.
 * GetInstances connects to the namespace, queries with an optional where clause under a
 * minute-based timeout, and wraps each result in turn.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // This class was auto-generated.
    public class ProcessorStatus
    {
        
        // Item type where this resource is located
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        
        #region Properties

        public System.Boolean? Active
        {
            get
            {
                // Yields null when the WMI value is missing or is not a boxed bool.
                return this.ManagementObject.Properties["Active"].Value as System.Boolean?;
            }
            set
            {
                this.ManagementObject.Properties["Active"].Value = value;
            }
        }
        
        public System.UInt32? CurrentPerfState
        {
            get
            {
                // Unboxes only an exact uint. For example, a boxed uint 2 returns 2, and any other
                // numeric type returns null.
                return this.ManagementObject.Properties["CurrentPerfState"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["CurrentPerfState"].Value = value;
            }
        }
        
        public System.String InstanceName
        {
            get
            {
                return this.ManagementObject.Properties["InstanceName"].Value as System.String;
            }
            set
            {
                this.ManagementObject.Properties["InstanceName"].Value = value;
            }
        }
        
        public System.UInt32? LastRequestedThrottle
        {
            get
            {
                return this.ManagementObject.Properties["LastRequestedThrottle"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["LastRequestedThrottle"].Value = value;
            }
        }
        
        public System.UInt32? LastTransitionResult
        {
            get
            {
                return this.ManagementObject.Properties["LastTransitionResult"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["LastTransitionResult"].Value = value;
            }
        }
        
        public System.UInt32? LowestPerfState
        {
            get
            {
                return this.ManagementObject.Properties["LowestPerfState"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["LowestPerfState"].Value = value;
            }
        }
        
        public System.Object PerfStates
        {
            get
            {
                // Returned as the raw WMI value without a cast, so callers must check its runtime
                // type.
                return ManagementObject.Properties["PerfStates"].Value;
            }
            set
            {
                this.ManagementObject.Properties["PerfStates"].Value = value;
            }
        }
        
        public System.UInt32? ThrottleValue
        {
            get
            {
                return this.ManagementObject.Properties["ThrottleValue"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["ThrottleValue"].Value = value;
            }
        }
        
        /// <summary>
        /// Read as UInt32?, not bool, so a value stored as a boxed bool would come back null.
        /// </summary>
        public System.UInt32? UsingLegacyInterface
        {
            get
            {
                // The same `as` unboxing applies here, so callers get a number or null.
                return this.ManagementObject.Properties["UsingLegacyInterface"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["UsingLegacyInterface"].Value = value;
            }
        }
        #endregion
        
        /// <summary>
        /// Create object instance from an existing ManagementObject
        /// </summary>
        /// <param name="obj">Existing ManagementObject</param>
        public ProcessorStatus(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Get object instances from the server
        /// </summary>
        /// <param name="computerName">The name of the computer</param>
        /// <param name="filter">The WMI filter to restrict the query result</param>
        /// <param name="connectTimeout">The query timeout in minutes</param>
        /// <returns>IList of ProcessorStatus</returns>
        public static IList<ProcessorStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<ProcessorStatus> items = new List<ProcessorStatus>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect runs before the search, and its exceptions are not caught here.
            scope.Connect();
            string query = "select * from ProcessorStatus";
            if (!String.IsNullOrEmpty(filter))
            {
                // Raw WQL is appended. A null or empty filter selects every ProcessorStatus
                // instance.
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout is counted in minutes. For example, the default 20 gives TimeSpan(0,
            // 20, 0).
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject managementObject in searcher.Get())
            {
                items.Add(new ProcessorStatus(managementObject));
            }
            // The caller receives an empty list, never null, when nothing matches.
            return items;
        }
    }
}
