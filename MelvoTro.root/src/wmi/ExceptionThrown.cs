/*
 * Lists ExceptionThrown objects from Root\WMI on the chosen machine and wraps each one. Filtering
 * happens in the query text itself, not after the results come back.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class ExceptionThrown
    {
        public ManagementObject ManagementObject { get; set; }
            
        // Constructor
        public ExceptionThrown(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // All instances of ExceptionThrown.
        public static IList<ExceptionThrown> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultsList = new List<ExceptionThrown>();
            var managementScope = new ManagementScope($"\\\\{computerName}\\Root\\WMI") {};
            managementScope.Connect();
            // When a filter is given, it is appended after " where ", so "X = 1" becomes select *
            // from ExceptionThrown where X = 1.
            var queryString = "select * from ExceptionThrown";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // Results are wrapped in the order Get enumerates them. No duplicates are removed.
            foreach (ManagementObject mgmtObject in managementObjectSearcher.Get())
            {
                resultsList.Add(new ExceptionThrown(mgmtObject));
            }
            return resultsList;
        }
    }
}
