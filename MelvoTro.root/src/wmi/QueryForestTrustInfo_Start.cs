/*
 * Fetches QueryForestTrustInfo_Start instances from a machine's Root\WMI namespace, optionally
 * filtered, and returns one wrapper per ManagementObject found.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class QueryForestTrustInfo_Start
    {
        /// <summary>
        /// The wrapper exposes the raw ManagementObject through this settable property and holds no
        /// other state.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public QueryForestTrustInfo_Start(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<QueryForestTrustInfo_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<QueryForestTrustInfo_Start> collection = new List<QueryForestTrustInfo_Start>();
            // computerName defaults to ".", the local machine.
            string scopeString = $@"\\{computerName}\Root\WMI";
            ManagementScope scope = new ManagementScope(scopeString);
            scope.Connect();
            string objectString = "select * from QueryForestTrustInfo_Start";
            if (!string.IsNullOrEmpty(filter))
            {
                // The condition is inserted verbatim; an invalid one surfaces as an exception from
                // the query.
                objectString += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(objectString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // The timeout is measured in minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get())
            {
                collection.Add(new QueryForestTrustInfo_Start(m));
            }

            return collection;
        }
    }
}
