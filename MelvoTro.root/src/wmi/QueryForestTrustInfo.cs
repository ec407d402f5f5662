/*
 * Lists QueryForestTrustInfo instances from the Root\WMI namespace of a local or remote computer,
 * each wrapped around its ManagementObject.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class QueryForestTrustInfo
    {
        public ManagementObject ManagementObject { get; set; }
        public QueryForestTrustInfo(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<QueryForestTrustInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<QueryForestTrustInfo> collection = new List<QueryForestTrustInfo>();
            // "." is the local machine; "dc1" would give \\dc1\Root\WMI.
            string scopeString = $@"\\{computerName}\Root\WMI";
            ManagementScope scope = new ManagementScope(scopeString);
            scope.Connect();
            string objectString = "select * from QueryForestTrustInfo";
            if (!string.IsNullOrEmpty(filter))
            {
                // The where clause is skipped for a null or empty filter; otherwise the condition
                // is used as written.
                objectString += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(objectString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // The middle TimeSpan argument is minutes, so connectTimeout counts minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get())
            {
                // Each result gets its own wrapper, in enumeration order.
                collection.Add(new QueryForestTrustInfo(m));
            }

            return collection;
        }
    }
}
