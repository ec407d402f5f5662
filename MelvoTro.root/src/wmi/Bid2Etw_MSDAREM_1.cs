/*
 * Lists Bid2Etw_MSDAREM_1 instances from Root\WMI on a local or remote computer and wraps each
 * result's ManagementObject, exposing no typed properties of its own.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// Bid2Etw_MSDAREM_1
    /// </summary>
    public class Bid2Etw_MSDAREM_1
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public Bid2Etw_MSDAREM_1(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of Bid2Etw_MSDAREM_1
        /// </summary>
        public static IList<Bid2Etw_MSDAREM_1> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<Bid2Etw_MSDAREM_1>();
        
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connect throws if the computer or namespace cannot be reached, so no partial list is
            // ever returned.
            scope.Connect();
        
            string queryText = "select * from Bid2Etw_MSDAREM_1";
            if (!String.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            // The timeout applies to the search only. The default of 20 means TimeSpan(0, 20, 0),
            // which is twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject obj in searcher.Get())
            {
                // One wrapper is added per result, in enumeration order.
                list.Add(new Bid2Etw_MSDAREM_1(obj));
            }
            return list;
        }
    }
}
