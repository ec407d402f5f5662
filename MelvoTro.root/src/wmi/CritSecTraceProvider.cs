/*
 * Wraps WMI instances of CritSecTraceProvider from Root\WMI and holds nothing but the
 * ManagementObject itself. GetInstances connects, queries every instance of the class, narrowed by
 * an optional where condition, and wraps each result in order.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // CritSecTraceProviderEventTypeGuid
    public class CritSecTraceProvider
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }


        public CritSecTraceProvider(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // getting all CritSecTraceProvider instances
        public static IList<CritSecTraceProvider> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CritSecTraceProvider> list = new List<CritSecTraceProvider>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string queryText = "select * from CritSecTraceProvider";
            // Null and empty filters both leave the query unfiltered.
            if (!(string.IsNullOrEmpty(filter))){
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // Get runs the query here. Each wrapper holds the same object the collection yields,
            // so no values are copied out of it.
            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                list.Add(new CritSecTraceProvider(mgmtObj));
            }

            return list;
        }

    }
}
