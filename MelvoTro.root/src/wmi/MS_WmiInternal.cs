/*
 * Wraps instances of the WMI class MS_WmiInternal from Root\WMI. The wrapper has no typed
 * properties, so callers read any values through the ManagementObject property itself.
 * GetInstances connects, selects every instance or only those matching an optional WQL condition,
 * and wraps each one.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    public class MS_WmiInternal
    {
        public ManagementObject ManagementObject { get; set; }
        public MS_WmiInternal(ManagementObject obj) { ManagementObject = obj; }
        public static IList<MS_WmiInternal> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MS_WmiInternal> collection = new List<MS_WmiInternal>();
            // Connect runs first and throws when the machine or namespace is unreachable.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI"); scope.Connect();
            string query_select = @"select * from MS_WmiInternal";
            if (!string.IsNullOrEmpty(filter))
            {
                query_select = query_select + @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(query_select);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject queryObj in searcher.Get())
            {
                collection.Add(new MS_WmiInternal(queryObj));
            }
            return collection;
        }
    }
}
