/*
 * Retrieves the QryTrstDomByNam_Start instances of Root\WMI, on this machine unless another
 * computer name is given, and wraps each ManagementObject.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class QryTrstDomByNam_Start
    {
        /// <summary>
        /// This must be non-null for the wrapper to be usable; the constructor stores whatever it
        /// is given.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public QryTrstDomByNam_Start(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<QryTrstDomByNam_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<QryTrstDomByNam_Start> collection = new List<QryTrstDomByNam_Start>();
            string scopeString = $@"\\{computerName}\Root\WMI";
            ManagementScope scope = new ManagementScope(scopeString);
            scope.Connect();
            string objectString = "select * from QryTrstDomByNam_Start";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is appended after " where " unchanged, so it must be WQL.
                objectString += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(objectString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // The value is minutes, not seconds: 20 becomes 00:20:00.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get())
            {
                collection.Add(new QryTrstDomByNam_Start(m));
            }

            // An empty list means the query ran and matched nothing.
            return collection;
        }
    }
}
