/*
 * Queries Root\WMI on a given computer for instances of the class QuerySecret and returns each one
 * wrapped around its ManagementObject.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class QuerySecret
    {
        public ManagementObject ManagementObject { get; set; }
        public QuerySecret(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<QuerySecret> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<QuerySecret> collection = new List<QuerySecret>();
            // With "." this is \\.\Root\WMI, the local namespace.
            string scopeString = $@"\\{computerName}\Root\WMI";
            ManagementScope scope = new ManagementScope(scopeString);
            scope.Connect();
            string objectString = "select * from QuerySecret";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is used only when non-empty and goes in as raw WQL.
                objectString += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(objectString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // TimeSpan(0, connectTimeout, 0) makes connectTimeout a count of minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get())
            {
                collection.Add(new QuerySecret(m));
            }

            // Returns an empty list when there are no instances.
            return collection;
        }
    }
}
