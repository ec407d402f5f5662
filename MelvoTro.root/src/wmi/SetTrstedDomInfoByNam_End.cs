/*
 * Gathers SetTrstedDomInfoByNam_End instances from Root\WMI on the given computer, optionally
 * narrowed by a WQL condition, into a list of wrappers.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class SetTrstedDomInfoByNam_End
    {
        public ManagementObject ManagementObject { get; set; }
        public SetTrstedDomInfoByNam_End(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<SetTrstedDomInfoByNam_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SetTrstedDomInfoByNam_End> collection = new List<SetTrstedDomInfoByNam_End>();
            string scopeString = $@"\\{computerName}\Root\WMI";
            ManagementScope scope = new ManagementScope(scopeString);
            // Throws before any query is built if the machine or namespace cannot be reached.
            scope.Connect();
            string objectString = "select * from SetTrstedDomInfoByNam_End";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, filter "B > 1" yields "select * from SetTrstedDomInfoByNam_End
                // where B > 1".
                objectString += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(objectString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // With the default connectTimeout of 20, the timeout is twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get())
            {
                // Wrappers are added in the order the searcher returns results.
                collection.Add(new SetTrstedDomInfoByNam_End(m));
            }

            return collection;
        }
    }
}
