/*
 * Runs a select against RestartEEBegin in Root\WMI and returns a list of wrappers, each exposing
 * the matched ManagementObject.
 */
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class RestartEEBegin
    {
        public ManagementObject ManagementObject { get; set; }
            
        // Constructor
        public RestartEEBegin(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // All instances of RestartEEBegin.
        public static IList<RestartEEBegin> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultsList = new List<RestartEEBegin>();
            var managementScope = new ManagementScope($"\\\\{computerName}\\Root\\WMI") {};
            // Connection happens first. If it throws, no list is built and the exception reaches
            // the caller.
            managementScope.Connect();
            var queryString = "select * from RestartEEBegin";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
            // The minutes slot takes connectTimeout, so 20 means twenty minutes.
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mgmtObject in managementObjectSearcher.Get())
            {
                resultsList.Add(new RestartEEBegin(mgmtObject));
            }
            return resultsList;
        }
    }
}
