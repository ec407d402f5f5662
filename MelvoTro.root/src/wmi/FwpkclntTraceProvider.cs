/*
 * Collects FwpkclntTraceProvider instances from Root\WMI on the given computer and wraps each
 * without adding typed properties. Values are read from the ManagementObject by name.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// FwpkclntTraceProvider
    /// </summary>
    public class FwpkclntTraceProvider
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public FwpkclntTraceProvider(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of FwpkclntTraceProvider
        /// </summary>
        public static IList<FwpkclntTraceProvider> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<FwpkclntTraceProvider>();
        
            // String interpolation inserts computerName as given, and "." means the local machine.
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
        
            string queryText = "select * from FwpkclntTraceProvider";
            // A null or empty filter returns all instances. Otherwise the text after " where "
            // decides which instances come back.
            if (!String.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject obj in searcher.Get())
            {
                // Each wrapper holds its own ManagementObject from the query results, and wrappers
                // are added in enumeration order.
                list.Add(new FwpkclntTraceProvider(obj));
            }
            return list;
        }
    }
}
