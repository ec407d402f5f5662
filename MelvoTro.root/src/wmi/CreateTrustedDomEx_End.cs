/*
 * Queries Root\WMI on a chosen machine for CreateTrustedDomEx_End instances and returns them as
 * wrappers, each holding one ManagementObject.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class CreateTrustedDomEx_End
    {
        public ManagementObject ManagementObject { get; set; }
        public CreateTrustedDomEx_End(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<CreateTrustedDomEx_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CreateTrustedDomEx_End> collection = new List<CreateTrustedDomEx_End>();
            // A computerName of "." targets the local machine; any other name is placed right
            // after the leading backslashes.
            string scopeString = $@"\\{computerName}\Root\WMI";
            ManagementScope scope = new ManagementScope(scopeString);
            scope.Connect();
            string objectString = "select * from CreateTrustedDomEx_End";
            // Only a non-empty filter adds a where clause, and it is inserted as raw WQL text.
            if (!string.IsNullOrEmpty(filter))
            {
                objectString += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(objectString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // The value is minutes, not seconds: new TimeSpan(0, 20, 0) is twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get())
            {
                collection.Add(new CreateTrustedDomEx_End(m));
            }

            // The list is empty when the query matches nothing.
            return collection;
        }
    }
}
