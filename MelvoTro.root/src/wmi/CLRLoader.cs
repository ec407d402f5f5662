/*
 * Fetches every CLRLoader object in Root\WMI, or those matching an optional where filter, and
 * wraps each one in a CLRLoader that keeps it in ManagementObject.
 */
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class CLRLoader
    {
        public ManagementObject ManagementObject { get; set; }
            
        // Constructor
        public CLRLoader(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // All instances of CLRLoader.
        public static IList<CLRLoader> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultsList = new List<CLRLoader>();
            var managementScope = new ManagementScope($"\\\\{computerName}\\Root\\WMI") {};
            // Nothing here catches exceptions, so a failed Connect or query leaves GetInstances
            // throwing instead of returning a partial list.
            managementScope.Connect();
            var queryString = "select * from CLRLoader";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mgmtObject in managementObjectSearcher.Get())
            {
                resultsList.Add(new CLRLoader(mgmtObject));
            }
            return resultsList;
        }
    }
}
