/*
 * Reads all SetTrstedDomInfoByNam instances from the Root\WMI namespace of a local or remote
 * machine and wraps each returned ManagementObject.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class SetTrstedDomInfoByNam
    {
        public ManagementObject ManagementObject { get; set; }
        public SetTrstedDomInfoByNam(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<SetTrstedDomInfoByNam> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SetTrstedDomInfoByNam> collection = new List<SetTrstedDomInfoByNam>();
            // "srv2" produces \\srv2\Root\WMI; the default "." targets the local machine.
            string scopeString = $@"\\{computerName}\Root\WMI";
            ManagementScope scope = new ManagementScope(scopeString);
            scope.Connect();
            string objectString = "select * from SetTrstedDomInfoByNam";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is joined after " where " with no changes, so it must form a valid
                // WQL condition.
                objectString += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(objectString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // The timeout is in minutes, taken from the middle TimeSpan argument.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get())
            {
                collection.Add(new SetTrstedDomInfoByNam(m));
            }

            // The list is empty when the query returns no instances.
            return collection;
        }
    }
}
