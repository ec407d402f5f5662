/*
 * Exposes Flags on SensorClassExtensionControlGuid instances in Root\WMI as a nullable uint.
 * GetInstances connects, queries with an optional condition and wraps each result. Reads and
 * writes then go straight to the wrapped ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// SensorClassExtensionControlGuid
    /// </summary>
    public class SensorClassExtensionControlGuid
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? Flags
        {
            // A missing value and one boxed as a different type both give null.
            get { return this.ManagementObject["Flags"] as uint?; }
            set { this.ManagementObject["Flags"] = value; }
        }

        /// <summary>
        /// The object is stored as given. The public setter lets it be replaced later, after which
        /// all properties read the new object.
        /// </summary>
        public SensorClassExtensionControlGuid(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of SensorClassExtensionControlGuid
        /// </summary>
        public static IList<SensorClassExtensionControlGuid> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<SensorClassExtensionControlGuid>();
        
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
        
            string queryText = "select * from SensorClassExtensionControlGuid";
            if (!String.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            // With the default of 20, the searcher gives the query 20 minutes before timing out.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new SensorClassExtensionControlGuid(obj));
            }
            return list;
        }
    }
}
