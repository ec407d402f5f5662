/*
 * Gathers QryTrstDomByNam_End instances from Root\WMI on a given host into a list of wrappers, one
 * per returned ManagementObject.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class QryTrstDomByNam_End
    {
        public ManagementObject ManagementObject { get; set; }
        public QryTrstDomByNam_End(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<QryTrstDomByNam_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<QryTrstDomByNam_End> collection = new List<QryTrstDomByNam_End>();
            string scopeString = $@"\\{computerName}\Root\WMI";
            ManagementScope scope = new ManagementScope(scopeString);
            // Opens the connection first, so a bad host or namespace fails before the query runs.
            scope.Connect();
            string objectString = "select * from QryTrstDomByNam_End";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, filter "Y <> 0" gives "select * from QryTrstDomByNam_End where Y <>
                // 0".
                objectString += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(objectString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // With the default of 20, the operation is allowed twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get())
            {
                collection.Add(new QryTrstDomByNam_End(m));
            }

            return collection;
        }
    }
}
