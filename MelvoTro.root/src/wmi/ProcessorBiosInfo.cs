/*
 * Wraps instances of the WMI class ProcessorBiosInfo in the root\WMI namespace. Scalar properties
 * are cast with `as` to nullable types, while Pct and Pss are returned as raw objects.
 * GetInstances connects to the namespace, runs a select with an optional where clause limited by a
 * timeout in minutes, and wraps each result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // This class was auto-generated.
    public class ProcessorBiosInfo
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
                // A null result covers both a missing value and a value that is not a boxed bool.
                return this.ManagementObject.Properties["Active"].Value as System.Boolean?;
            }
            set
            {
                this.ManagementObject.Properties["Active"].Value = value;
            }
        }
        
        public System.UInt32? ApicId
        {
            get
            {
                return this.ManagementObject.Properties["ApicId"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["ApicId"].Value = value;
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
        
        public System.UInt32? NtNumber
        {
            get
            {
                return this.ManagementObject.Properties["NtNumber"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["NtNumber"].Value = value;
            }
        }
        
        public System.UInt32? PBlk
        {
            get
            {
                // Unboxes only an exact uint. For example, a boxed uint 16 returns 16, but a boxed
                // ushort 16 returns null.
                return this.ManagementObject.Properties["PBlk"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["PBlk"].Value = value;
            }
        }
        
        public System.UInt32? PBlkLen
        {
            get
            {
                return this.ManagementObject.Properties["PBlkLen"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["PBlkLen"].Value = value;
            }
        }
        
        public System.Object Pct
        {
            get
            {
                // Returned uncast, so callers must check the runtime type of the value before
                // using it.
                return ManagementObject.Properties["Pct"].Value;
            }
            set
            {
                // Any object is accepted. The management library decides whether the value fits
                // the property.
                this.ManagementObject.Properties["Pct"].Value = value;
            }
        }
        
        public System.UInt32? ProcessorId
        {
            get
            {
                return this.ManagementObject.Properties["ProcessorId"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["ProcessorId"].Value = value;
            }
        }
        
        public System.Object Pss
        {
            get
            {
                // Like Pct, this value is returned as WMI delivered it, with no conversion.
                return ManagementObject.Properties["Pss"].Value;
            }
            set
            {
                this.ManagementObject.Properties["Pss"].Value = value;
            }
        }
        #endregion
        
        /// <summary>
        /// Create object instance from an existing ManagementObject
        /// </summary>
        /// <param name="obj">Existing ManagementObject</param>
        public ProcessorBiosInfo(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Get object instances from the server
        /// </summary>
        /// <param name="computerName">The name of the computer</param>
        /// <param name="filter">The WMI filter to restrict the query result</param>
        /// <param name="connectTimeout">The query timeout in minutes</param>
        /// <returns>IList of ProcessorBiosInfo</returns>
        public static IList<ProcessorBiosInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<ProcessorBiosInfo> items = new List<ProcessorBiosInfo>();
            // The default "." targets the local machine as \\.\Root\WMI.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string query = "select * from ProcessorBiosInfo";
            if (!String.IsNullOrEmpty(filter))
            {
                // Filter text is appended unchanged after " where ". A null or empty filter
                // selects every instance.
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // TimeSpan(0, connectTimeout, 0) reads the argument as minutes. For example, 5 gives a
            // five-minute search limit.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject managementObject in searcher.Get())
            {
                items.Add(new ProcessorBiosInfo(managementObject));
            }
            // The list is empty, not null, when no instance matches.
            return items;
        }
    }
}
