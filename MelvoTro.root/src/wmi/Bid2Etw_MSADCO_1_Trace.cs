/*
 * Queries Bid2Etw_MSADCO_1_Trace instances in Root\WMI and returns each as a thin wrapper that
 * holds only the raw ManagementObject, with no typed properties.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// Bid2Etw_MSADCO_1_Trace
    /// </summary>
    public class Bid2Etw_MSADCO_1_Trace
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public Bid2Etw_MSADCO_1_Trace(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of Bid2Etw_MSADCO_1_Trace
        /// </summary>
        public static IList<Bid2Etw_MSADCO_1_Trace> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<Bid2Etw_MSADCO_1_Trace>();
        
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connect runs before the query is built, so an unreachable computer or namespace
            // fails here with an exception and no list is returned.
            scope.Connect();
        
            string queryText = "select * from Bid2Etw_MSADCO_1_Trace";
            if (!String.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            // The timeout is set on the searcher only, so it does not bound the Connect call
            // above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            // An empty result never enters the loop and returns an empty list, never null.
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new Bid2Etw_MSADCO_1_Trace(obj));
            }
            return list;
        }
    }
}
