/*
 * Queries Bid2Etw_MSDAREM_1_Trace instances in Root\WMI and returns them as wrappers that expose
 * only the raw ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// Bid2Etw_MSDAREM_1_Trace
    /// </summary>
    public class Bid2Etw_MSDAREM_1_Trace
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public Bid2Etw_MSDAREM_1_Trace(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of Bid2Etw_MSDAREM_1_Trace
        /// </summary>
        public static IList<Bid2Etw_MSDAREM_1_Trace> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<Bid2Etw_MSDAREM_1_Trace>();
        
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
        
            string queryText = "select * from Bid2Etw_MSDAREM_1_Trace";
            // Both a null and an empty filter skip the where clause, so either one returns all
            // instances.
            if (!String.IsNullOrEmpty(filter))
            {
                // The condition is appended verbatim, so it must be valid WQL. A syntax error
                // shows up only when the query runs in the loop below.
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            // Get runs the query, and an empty result returns an empty list.
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new Bid2Etw_MSDAREM_1_Trace(obj));
            }
            return list;
        }
    }
}
