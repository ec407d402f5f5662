/*
 * Wraps one WMI object from root\cimv2 as an __ExtendedStatus record, whose typed properties read
 * and write the named values on that object at each access, returning null for absent or
 * differently typed values. GetInstances connects, runs a select-all WQL query with an optional
 * condition, and wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class __ExtendedStatus
    {
        /// <summary>
        /// Must hold a non-null object before any property is touched.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public string Description
        {
            get { return ManagementObject["Description"] != null ? ManagementObject["Description"] as string : null; }
            set { ManagementObject["Description"] = value; }
        }
        public string Operation
        {
            get { return ManagementObject["Operation"] != null ? ManagementObject["Operation"] as string : null; }
            set { ManagementObject["Operation"] = value; }
        }
        public string ParameterInfo
        {
            get { return ManagementObject["ParameterInfo"] != null ? ManagementObject["ParameterInfo"] as string : null; }
            set { ManagementObject["ParameterInfo"] = value; }
        }
        public string ProviderName
        {
            get { return ManagementObject["ProviderName"] != null ? ManagementObject["ProviderName"] as string : null; }
            set { ManagementObject["ProviderName"] = value; }
        }
        public uint? StatusCode
        {
            // The as cast yields null for any value not boxed as uint.
            get { return ManagementObject["StatusCode"] != null ? ManagementObject["StatusCode"] as uint? : null; }
            set { ManagementObject["StatusCode"] = value; }
        }
        public __ExtendedStatus(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// An empty list means no match. Connect and query errors propagate as exceptions.
        /// </summary>
        public static IList<__ExtendedStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var queryResults = new List<__ExtendedStatus>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var queryString = "select * from __ExtendedStatus";
            if (!String.IsNullOrEmpty(filter)) {
                // The condition follows where verbatim, so "StatusCode = 1" yields select * from
                // __ExtendedStatus where StatusCode = 1.
                queryString += " where " + filter;
            }
            var query = new System.Management.ObjectQuery(queryString);
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                // The value is in minutes, so the default 20 means 20 minutes. Connect does not
                // use it.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject result in results)
                    {
                        queryResults.Add(new __ExtendedStatus(result));
                    }
                }
            }
            return queryResults;
        }
    }
}
