/*
 * Wraps instances of the WMI class MSWmi_PnPDeviceId from Root\WMI. GetInstances queries them,
 * optionally narrowed by a WQL condition. Each wrapper exposes the Active flag and two strings,
 * read from or written to its ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    public class MSWmi_PnPDeviceId
    {
        public ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        public string PnPDeviceId
        {
            // The as string cast gives null for a null or non-string value instead of throwing.
            get { return ManagementObject["PnPDeviceId"] as string; }
            set { ManagementObject["PnPDeviceId"] = value; }
        }
        public MSWmi_PnPDeviceId(ManagementObject obj) { ManagementObject = obj; }
        public static IList<MSWmi_PnPDeviceId> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSWmi_PnPDeviceId> collection = new List<MSWmi_PnPDeviceId>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI"); scope.Connect();
            string query_select = @"select * from MSWmi_PnPDeviceId";
            if (!string.IsNullOrEmpty(filter))
            {
                // No quoting or checking is done here, so the filter must be a complete WQL
                // condition such as "Active = TRUE".
                query_select = query_select + @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(query_select);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Get runs the query, and each result is wrapped as it is enumerated.
            foreach (ManagementObject queryObj in searcher.Get())
            {
                collection.Add(new MSWmi_PnPDeviceId(queryObj));
            }
            return collection;
        }
    }
}
