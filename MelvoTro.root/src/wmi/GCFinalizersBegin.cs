/*
 * Returns the GCFinalizersBegin objects found in Root\WMI, optionally narrowed by a WQL condition,
 * each held in a wrapper exposing its ManagementObject.
 */
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class GCFinalizersBegin
    {
        public ManagementObject ManagementObject { get; set; }
            
        // Constructor
        public GCFinalizersBegin(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // All instances of GCFinalizersBegin.
        public static IList<GCFinalizersBegin> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultsList = new List<GCFinalizersBegin>();
            var managementScope = new ManagementScope($"\\\\{computerName}\\Root\\WMI") {};
            // The scope must be connected before the searcher runs. Connect throws on failure, and
            // nothing here handles that.
            managementScope.Connect();
            var queryString = "select * from GCFinalizersBegin";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // Each item is cast to ManagementObject as the loop enumerates the collection returned
            // by Get.
            foreach (ManagementObject mgmtObject in managementObjectSearcher.Get())
            {
                resultsList.Add(new GCFinalizersBegin(mgmtObject));
            }
            return resultsList;
        }
    }
}
