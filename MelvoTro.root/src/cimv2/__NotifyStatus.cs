/*
 * Wraps one WMI object from root\cimv2 as an __NotifyStatus record, exposing its StatusCode.
 * GetInstances queries every instance, with an optional WQL condition, and wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class __NotifyStatus
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? StatusCode
        {
            // Null when the value is absent or not boxed as uint.
            get { return ManagementObject["StatusCode"] != null ? ManagementObject["StatusCode"] as uint? : null; }
            set { ManagementObject["StatusCode"] = value; }
        }
        public __NotifyStatus(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<__NotifyStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var queryResults = new List<__NotifyStatus>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var queryString = "select * from __NotifyStatus";
            if (!String.IsNullOrEmpty(filter)) {
                // Appended verbatim, so filter is a WQL condition without the where keyword.
                queryString += " where " + filter;
            }
            var query = new System.Management.ObjectQuery(queryString);
            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // Counted in minutes, so the default 20 gives a 20-minute query timeout, which Connect
            // does not use.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject result in searcher.Get())
            {
                queryResults.Add(new __NotifyStatus(result));
            }
            return queryResults;
        }
    }
}
