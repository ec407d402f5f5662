/*
 * Returns the GarbageCollection objects found in Root\WMI on a given machine, each wrapped so
 * callers can reach the underlying ManagementObject.
 */
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class GarbageCollection
    {
        public ManagementObject ManagementObject { get; set; }
            
        // Constructor
        public GarbageCollection(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // All instances of GarbageCollection.
        public static IList<GarbageCollection> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultsList = new List<GarbageCollection>();
            // A computerName such as "host1" gives the path \\host1\Root\WMI.
            var managementScope = new ManagementScope($"\\\\{computerName}\\Root\\WMI") {};
            managementScope.Connect();
            var queryString = "select * from GarbageCollection";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
            // The timeout is in minutes, not seconds: 20 becomes TimeSpan(0, 20, 0).
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mgmtObject in managementObjectSearcher.Get())
            {
                resultsList.Add(new GarbageCollection(mgmtObject));
            }
            return resultsList;
        }
    }
}
