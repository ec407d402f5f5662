/*
 * Wraps instances of the WMI class ProcessorBiosTStates in the root\WMI namespace. Scalar
 * properties unbox exact types through `as` and yield null otherwise, while Ptc and Tss pass WMI
 * values through as plain objects. GetInstances connects to the namespace on the given computer,
 * queries with an optional where clause, and wraps every returned object.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // This class was auto-generated.
    public class ProcessorBiosTStates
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
                return this.ManagementObject.Properties["Active"].Value as System.Boolean?;
            }
            set
            {
                this.ManagementObject.Properties["Active"].Value = value;
            }
        }
        
        public System.Byte? FadtDutyOffset
        {
            get
            {
                // Unboxes only an exact byte. For example, a boxed byte 3 returns 3, while a boxed
                // int 3 returns null.
                return this.ManagementObject.Properties["FadtDutyOffset"].Value as System.Byte?;
            }
            set
            {
                this.ManagementObject.Properties["FadtDutyOffset"].Value = value;
            }
        }
        
        public System.Byte? FadtDutyWidth
        {
            get
            {
                // Read the same way as FadtDutyOffset, from its own WMI property.
                return this.ManagementObject.Properties["FadtDutyWidth"].Value as System.Byte?;
            }
            set
            {
                this.ManagementObject.Properties["FadtDutyWidth"].Value = value;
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
        
        public System.Object Ptc
        {
            get
            {
                // Returned uncast. The caller must inspect the runtime type of the value.
                return ManagementObject.Properties["Ptc"].Value;
            }
            set
            {
                this.ManagementObject.Properties["Ptc"].Value = value;
            }
        }
        
        public System.UInt32? Reserved1
        {
            get
            {
                return this.ManagementObject.Properties["Reserved1"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["Reserved1"].Value = value;
            }
        }
        
        public System.UInt32? Reserved2
        {
            get
            {
                return this.ManagementObject.Properties["Reserved2"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["Reserved2"].Value = value;
            }
        }
        
        public System.UInt64? Reserved3
        {
            get
            {
                // Unlike Reserved1 and Reserved2, this one is read as UInt64?, so a boxed uint
                // here would come back null.
                return this.ManagementObject.Properties["Reserved3"].Value as System.UInt64?;
            }
            set
            {
                this.ManagementObject.Properties["Reserved3"].Value = value;
            }
        }
        
        public System.UInt32? Tpc
        {
            get
            {
                return this.ManagementObject.Properties["Tpc"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["Tpc"].Value = value;
            }
        }
        
        public System.Object Tss
        {
            get
            {
                // Returned and stored as a plain object, with no type check in either direction.
                return ManagementObject.Properties["Tss"].Value;
            }
            set
            {
                this.ManagementObject.Properties["Tss"].Value = value;
            }
        }
        
        public System.UInt32? TStateVersionInUse
        {
            get
            {
                // A missing value or a non-uint value gives null.
                return this.ManagementObject.Properties["TStateVersionInUse"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["TStateVersionInUse"].Value = value;
            }
        }
        #endregion
        
        /// <summary>
        /// Create object instance from an existing ManagementObject
        /// </summary>
        /// <param name="obj">Existing ManagementObject</param>
        public ProcessorBiosTStates(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Get object instances from the server
        /// </summary>
        /// <param name="computerName">The name of the computer</param>
        /// <param name="filter">The WMI filter to restrict the query result</param>
        /// <param name="connectTimeout">The query timeout in minutes</param>
        /// <returns>IList of ProcessorBiosTStates</returns>
        public static IList<ProcessorBiosTStates> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<ProcessorBiosTStates> items = new List<ProcessorBiosTStates>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect is called first, so failures to reach the namespace throw before any query
            // runs.
            scope.Connect();
            string query = "select * from ProcessorBiosTStates";
            if (!String.IsNullOrEmpty(filter))
            {
                // Filter text is concatenated verbatim. For example, "Active = TRUE" gives "select
                // * from ProcessorBiosTStates where Active = TRUE".
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // The timeout is set on the searcher options before Get runs the query, with
            // connectTimeout counted in minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject managementObject in searcher.Get())
            {
                items.Add(new ProcessorBiosTStates(managementObject));
            }
            // Returns a new list, which is empty when nothing matched.
            return items;
        }
    }
}
