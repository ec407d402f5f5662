/*
 * Lists WSAT_TraceEvent instances in the Root\WMI namespace of a local or named computer and
 * returns untyped wrappers around each result's ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// WSAT_TraceEvent
    /// </summary>
    public class WSAT_TraceEvent
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public WSAT_TraceEvent(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of WSAT_TraceEvent
        /// </summary>
        public static IList<WSAT_TraceEvent> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<WSAT_TraceEvent>();
        
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // A failed connection throws here, before any query text is built.
            scope.Connect();
        
            string queryText = "select * from WSAT_TraceEvent";
            if (!String.IsNullOrEmpty(filter))
            {
                // The filter is concatenated unchanged, so any string literal inside it must
                // already be quoted in WQL form by the caller.
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new WSAT_TraceEvent(obj));
            }
            // The list is returned even when it is empty, so the method never returns null.
            return list;
        }
    }
}
