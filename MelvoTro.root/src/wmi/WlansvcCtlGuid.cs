/*
 * Retrieves WlansvcCtlGuid instances from Root\WMI, optionally filtered by WQL, and wraps each
 * ManagementObject so its Flags value can be read and written as uint?.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class WlansvcCtlGuid
    {
        public ManagementObject ManagementObject { get; set; }

        public uint? Flags
        {
            // Returns null when Flags is missing or not boxed as uint. Assigning writes into the
            // wrapped object only.
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public WlansvcCtlGuid(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<WlansvcCtlGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<WlansvcCtlGuid>();

            var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
            scope.Connect();

            string wql = "select * from WlansvcCtlGuid";

            if (!string.IsNullOrEmpty(filter))
            {
                wql = $"{wql} where {filter}";
            }

            var objectQuery = new ObjectQuery(wql);
            var objectSearcher = new ManagementObjectSearcher(scope, objectQuery);
            objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // One wrapper is added per result, in the order the searcher yields them. The list is
            // empty, not null, when nothing matches.
            foreach (ManagementObject mObj in objectSearcher.Get())
            {
                instances.Add(new WlansvcCtlGuid(mObj));
            }

            return instances;
        }
    }
}
