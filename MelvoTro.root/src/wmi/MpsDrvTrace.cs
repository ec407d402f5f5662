/*
 * Exposes the Flags value of MpsDrvTrace instances in Root\WMI as a nullable uint. GetInstances
 * queries the class on the given computer and wraps every returned object.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// MpsDrvTrace
    /// </summary>
    public class MpsDrvTrace
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? Flags
        {
            // Null here means the value is absent or not boxed as a uint.
            get { return this.ManagementObject["Flags"] as uint?; }
            set { this.ManagementObject["Flags"] = value; }
        }

        public MpsDrvTrace(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of MpsDrvTrace
        /// </summary>
        public static IList<MpsDrvTrace> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<MpsDrvTrace>();
        
            // The scope path is \\computerName\Root\WMI, so with the default "." the query runs
            // against the local machine.
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
        
            string queryText = "select * from MpsDrvTrace";
            if (!String.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject obj in searcher.Get())
            {
                // Objects are wrapped in the order the searcher returns them, with no sorting or
                // deduplication.
                list.Add(new MpsDrvTrace(obj));
            }
            return list;
        }
    }
}
