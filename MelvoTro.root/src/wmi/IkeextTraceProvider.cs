/*
 * Wraps WMI instances of IkeextTraceProvider from Root\WMI, holding only the ManagementObject.
 * GetInstances connects, runs an optionally filtered select on the class and wraps each result.
 * The searcher and result collection are disposed when the loop ends, while the returned list
 * keeps its references to the wrapped objects.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // IkeextTraceProviderEventTypeGuid
    public class IkeextTraceProvider
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }


        public IkeextTraceProvider(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // getting all IkeextTraceProvider instances
        public static IList<IkeextTraceProvider> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<IkeextTraceProvider> list = new List<IkeextTraceProvider>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string queryText = "select * from IkeextTraceProvider";
            if (!(string.IsNullOrEmpty(filter))){
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // The timeout is connectTimeout minutes, 20 by default.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                // The inner using releases the result collection before the outer one releases the
                // searcher.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject mgmtObj in results)
                    {
                        list.Add(new IkeextTraceProvider(mgmtObj));
                    }
                }
            }

            return list;
        }

    }
}
