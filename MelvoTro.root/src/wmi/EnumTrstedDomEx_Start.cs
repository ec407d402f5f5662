/*
 * Enumerates EnumTrstedDomEx_Start instances in Root\WMI of a local or remote machine and wraps
 * each one. The searcher and its result collection are disposed by using blocks once the loop
 * ends.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class EnumTrstedDomEx_Start
    {
        public ManagementObject ManagementObject { get; set; }
        public EnumTrstedDomEx_Start(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<EnumTrstedDomEx_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<EnumTrstedDomEx_Start> collection = new List<EnumTrstedDomEx_Start>();
            string scopeString = $@"\\{computerName}\Root\WMI";
            ManagementScope scope = new ManagementScope(scopeString);
            scope.Connect();
            string objectString = "select * from EnumTrstedDomEx_Start";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended unchanged and must be a valid WQL condition.
                objectString += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(objectString);
            // Disposal happens even if enumeration throws partway, and in that case no list is
            // returned.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The collection is disposed after the loop, but the ManagementObject references
                // already held by wrappers stay in the returned list.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject m in results)
                    {
                        collection.Add(new EnumTrstedDomEx_Start(m));
                    }
                }
            }

            return collection;
        }
    }
}
