/*
 * Exposes Flags of CtlGuidWpdMtp instances in Root\WMI as a nullable uint. The value is read and
 * written on the ManagementObject that GetInstances wraps for each query result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// CtlGuidWpdMtp
    /// </summary>
    public class CtlGuidWpdMtp
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? Flags
        {
            // Null means Flags is absent or not stored as a uint, and the as cast never throws on
            // a type mismatch.
            get { return this.ManagementObject["Flags"] as uint?; }
            // The new value stays in the local object, since nothing here writes it back to WMI.
            set { this.ManagementObject["Flags"] = value; }
        }

        public CtlGuidWpdMtp(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of CtlGuidWpdMtp
        /// </summary>
        public static IList<CtlGuidWpdMtp> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<CtlGuidWpdMtp>();
        
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
        
            string queryText = "select * from CtlGuidWpdMtp";
            if (!String.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            // The timeout unit is minutes, taken from the middle argument of TimeSpan(hours,
            // minutes, seconds).
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new CtlGuidWpdMtp(obj));
            }
            return list;
        }
    }
}
