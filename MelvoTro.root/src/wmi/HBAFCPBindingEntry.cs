namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    // This class was auto-generated.
    public class HBAFCPBindingEntry
    {
        
        // Item type where this resource is located
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        
        #region Properties
        
        public System.Object FCPId
        {
            get
            {
                return ManagementObject.Properties["FCPId"].Value;
            }
            set
            {
                this.ManagementObject.Properties["FCPId"].Value = value;
            }
        }
        
        public System.Object ScsiId
        {
            get
            {
                return ManagementObject.Properties["ScsiId"].Value;
            }
            set
            {
                this.ManagementObject.Properties["ScsiId"].Value = value;
            }
        }
        
        public System.UInt32? Type
        {
            get
            {
                return this.ManagementObject.Properties["Type"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["Type"].Value = value;
            }
        }
        #endregion
        
        /// <summary>
        /// Create object instance from an existing ManagementObject
        /// </summary>
        /// <param name="obj">Existing ManagementObject</param>
        public HBAFCPBindingEntry(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Get object instances from the server
        /// </summary>
        /// <param name="computerName">The name of the computer</param>
        /// <param name="filter">The WMI filter to restrict the query result</param>
        /// <param name="connectTimeout">The query timeout in minutes</param>
        /// <returns>IList of HBAFCPBindingEntry</returns>
        public static IList<HBAFCPBindingEntry> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<HBAFCPBindingEntry> items = new List<HBAFCPBindingEntry>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string query = "select * from HBAFCPBindingEntry";
            if (!String.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject managementObject in searcher.Get())
            {
                items.Add(new HBAFCPBindingEntry(managementObject));
            }
            return items;
        }
    }
}
