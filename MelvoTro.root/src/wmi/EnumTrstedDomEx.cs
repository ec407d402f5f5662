/*
 * Collects instances of the WMI class EnumTrstedDomEx from Root\WMI, locally by default or on a
 * named host, optionally filtered by a WQL condition.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class EnumTrstedDomEx
    {
        /// <summary>
        /// The setter is public, so the wrapper can be pointed at another ManagementObject after
        /// construction.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public EnumTrstedDomEx(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<EnumTrstedDomEx> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<EnumTrstedDomEx> collection = new List<EnumTrstedDomEx>();
            string scopeString = $@"\\{computerName}\Root\WMI";
            ManagementScope scope = new ManagementScope(scopeString);
            // A connection failure throws from Connect, before any query text is built.
            scope.Connect();
            string objectString = "select * from EnumTrstedDomEx";
            if (!string.IsNullOrEmpty(filter))
            {
                objectString += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(objectString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // Sets the query timeout to connectTimeout minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get())
            {
                collection.Add(new EnumTrstedDomEx(m));
            }

            // Callers get a List typed as IList, which is empty when nothing matches.
            return collection;
        }
    }
}
