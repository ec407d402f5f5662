/*
 * Returns every QuerySecret_End instance visible in Root\WMI on the chosen machine, or only those
 * passing a WQL condition, with one wrapper per object.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class QuerySecret_End
    {
        public ManagementObject ManagementObject { get; set; }
        public QuerySecret_End(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<QuerySecret_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<QuerySecret_End> collection = new List<QuerySecret_End>();
            string scopeString = $@"\\{computerName}\Root\WMI";
            ManagementScope scope = new ManagementScope(scopeString);
            // A failed connection throws from Connect and ends the call without returning a list.
            scope.Connect();
            string objectString = "select * from QuerySecret_End";
            if (!string.IsNullOrEmpty(filter))
            {
                // Filter "A = 1" gives "select * from QuerySecret_End where A = 1".
                objectString += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(objectString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // The default of 20 means a twenty-minute timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get())
            {
                // Each wrapper holds its ManagementObject by reference.
                collection.Add(new QuerySecret_End(m));
            }

            return collection;
        }
    }
}
