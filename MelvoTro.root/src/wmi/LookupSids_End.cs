/*
 * Finds all LookupSids_End instances under Root\WMI, on the local machine by default, and returns
 * one wrapper per ManagementObject.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class LookupSids_End
    {
        public ManagementObject ManagementObject { get; set; }
        public LookupSids_End(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<LookupSids_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<LookupSids_End> collection = new List<LookupSids_End>();
            // In a WMI path, "." stands for the local computer.
            string scopeString = $@"\\{computerName}\Root\WMI";
            ManagementScope scope = new ManagementScope(scopeString);
            scope.Connect();
            string objectString = "select * from LookupSids_End";
            if (!string.IsNullOrEmpty(filter))
            {
                // A filter such as "X = 2" yields "select * from LookupSids_End where X = 2".
                objectString += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(objectString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // The timeout is in minutes; the default of 20 gives 00:20:00.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get())
            {
                // Each wrapper keeps a reference to its ManagementObject.
                collection.Add(new LookupSids_End(m));
            }

            return collection;
        }
    }
}
