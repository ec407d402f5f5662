/*
 * Wraps WMI __Provider objects from Root\StandardCimv2\embedded and exposes their Name property
 * over the underlying ManagementObject. GetInstances connects to the namespace, selects every
 * instance or only those matching a WQL condition, and returns them wrapped in a list.
 */
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class __Provider
    {
        public ManagementObject ManagementObject { get; set; }

        public string Name
        {
            get
            {
                // Returns null when Name is unset or not a string.
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }

        public __Provider(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// An empty filter selects every __Provider; otherwise the filter text is appended after
        /// where unchanged, e.g. "Name = 'x'".
        /// </summary>
        public static IList<__Provider> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__Provider> list = new List<__Provider>();
            ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\StandardCimv2\embedded");
            scope.Connect();
            string queryStr = @"select * from __Provider";
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryStr);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout fills the minutes slot, so 20 means a 20-minute query timeout.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                list.Add(new __Provider(item));
            }
            return list;
        }
    }
}
