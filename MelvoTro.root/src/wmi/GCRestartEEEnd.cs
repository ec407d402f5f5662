/*
 * Lists GCRestartEEEnd objects from Root\WMI, optionally narrowed by a where condition, each
 * wrapped in a GCRestartEEEnd that holds the ManagementObject.
 */
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class GCRestartEEEnd
    {
        public ManagementObject ManagementObject { get; set; }
            
        // Constructor
        public GCRestartEEEnd(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // All instances of GCRestartEEEnd.
        public static IList<GCRestartEEEnd> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultsList = new List<GCRestartEEEnd>();
            var managementScope = new ManagementScope($"\\\\{computerName}\\Root\\WMI") {};
            // Connect is called before the query is built, so connection errors surface before any
            // searching.
            managementScope.Connect();
            var queryString = "select * from GCRestartEEEnd";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
            // The search limit is in minutes, so connectTimeout = 1 allows one minute.
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mgmtObject in managementObjectSearcher.Get())
            {
                resultsList.Add(new GCRestartEEEnd(mgmtObject));
            }
            return resultsList;
        }
    }
}
