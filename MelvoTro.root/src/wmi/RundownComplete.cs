/*
 * Queries RundownComplete objects in Root\WMI and wraps each result, keeping the raw
 * ManagementObject available to callers.
 */
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class RundownComplete
    {
        public ManagementObject ManagementObject { get; set; }
            
        // Constructor
        public RundownComplete(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // All instances of RundownComplete.
        public static IList<RundownComplete> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultsList = new List<RundownComplete>();
            var managementScope = new ManagementScope($"\\\\{computerName}\\Root\\WMI") {};
            // A failed Connect throws here, and the method does not catch it.
            managementScope.Connect();
            var queryString = "select * from RundownComplete";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mgmtObject in managementObjectSearcher.Get())
            {
                // Wrappers are added in enumeration order, so the list keeps the order in which
                // results arrive.
                resultsList.Add(new RundownComplete(mgmtObject));
            }
            return resultsList;
        }
    }
}
