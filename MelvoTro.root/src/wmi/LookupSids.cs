/*
 * Queries the WMI class LookupSids in Root\WMI on a given machine and wraps each instance it
 * returns.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class LookupSids
    {
        public ManagementObject ManagementObject { get; set; }
        public LookupSids(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<LookupSids> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<LookupSids> collection = new List<LookupSids>();
            string scopeString = $@"\\{computerName}\Root\WMI";
            ManagementScope scope = new ManagementScope(scopeString);
            // Connecting first makes a failed connection throw here, before the search runs.
            scope.Connect();
            string objectString = "select * from LookupSids";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim; a null filter is treated like an empty one and
                // adds nothing.
                objectString += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(objectString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout is minutes here: TimeSpan(0, 5, 0) is five minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get())
            {
                collection.Add(new LookupSids(m));
            }

            // Returns an empty list if there are no matches.
            return collection;
        }
    }
}
