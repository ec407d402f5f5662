/*
 * Fetches WSAT_TraceProvider instances from Root\WMI and wraps each in an object that exposes only
 * the underlying ManagementObject. Property values must be read from it by name.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// WSAT_TraceProvider
    /// </summary>
    public class WSAT_TraceProvider
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public WSAT_TraceProvider(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of WSAT_TraceProvider
        /// </summary>
        public static IList<WSAT_TraceProvider> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<WSAT_TraceProvider>();
        
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
        
            string queryText = "select * from WSAT_TraceProvider";
            // IsNullOrEmpty skips the where clause for both null and "", so either one returns
            // every instance.
            if (!String.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            // connectTimeout counts minutes: a value of 2 builds TimeSpan(0, 2, 0), which gives
            // the query two minutes to complete.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            // Get executes the query, and each enumerated object becomes one wrapper in the
            // returned list.
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new WSAT_TraceProvider(obj));
            }
            return list;
        }
    }
}
