/*
 * Wraps instances of the WMI class INTEL_RADIO_STATE_OID from the root\WMI namespace. Its
 * properties read and write named values on the wrapped ManagementObject, and GetInstances queries
 * the namespace on a given computer, wrapping each result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    // This class was auto-generated.
    public class INTEL_RADIO_STATE_OID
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
        
        public System.UInt32? RadioState
        {
            get
            {
                // Unboxes only an exact uint. For example, a boxed uint 1 gives 1, while other
                // numeric types give null.
                return this.ManagementObject.Properties["RadioState"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["RadioState"].Value = value;
            }
        }
        #endregion
        
        /// <summary>
        /// Create object instance from an existing ManagementObject
        /// </summary>
        /// <param name="obj">Existing ManagementObject</param>
        public INTEL_RADIO_STATE_OID(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Get object instances from the server
        /// </summary>
        /// <param name="computerName">The name of the computer</param>
        /// <param name="filter">The WMI filter to restrict the query result</param>
        /// <param name="connectTimeout">The query timeout in minutes</param>
        /// <returns>IList of INTEL_RADIO_STATE_OID</returns>
        public static IList<INTEL_RADIO_STATE_OID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<INTEL_RADIO_STATE_OID> items = new List<INTEL_RADIO_STATE_OID>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect runs before the query, so a missing namespace or an unreachable host throws
            // here to the caller.
            scope.Connect();
            string query = "select * from INTEL_RADIO_STATE_OID";
            if (!String.IsNullOrEmpty(filter))
            {
                // The filter is appended as raw WQL. For example, "Active = TRUE" produces "select
                // * from INTEL_RADIO_STATE_OID where Active = TRUE".
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // The result of searcher.Get() is enumerated directly, and each object is wrapped in
            // the order it arrives.
            foreach (ManagementObject managementObject in searcher.Get())
            {
                items.Add(new INTEL_RADIO_STATE_OID(managementObject));
            }
            return items;
        }
    }
}
