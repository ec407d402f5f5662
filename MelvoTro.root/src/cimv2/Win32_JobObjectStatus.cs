/*
 * Wraps one WMI object from root\cimv2 as a Win32_JobObjectStatus record, with typed properties
 * that read and write the named values directly on that object. Getters return null for absent
 * values and for values not boxed as the declared type. GetInstances connects, runs a select-all
 * WQL query with an optional condition, and returns each result wrapped.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_JobObjectStatus
    {
        /// <summary>
        /// Must be assigned a non-null object before any property is used.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public string AdditionalDescription
        {
            get { return ManagementObject["AdditionalDescription"] != null ? ManagementObject["AdditionalDescription"] as string : null; }
            set { ManagementObject["AdditionalDescription"] = value; }
        }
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
            // A value boxed as anything but uint reads as null, so a stored ushort 1 comes back
            // null.
            get { return ManagementObject["StatusCode"] != null ? ManagementObject["StatusCode"] as uint? : null; }
            set { ManagementObject["StatusCode"] = value; }
        }
        public uint? Win32ErrorCode
        {
            get { return ManagementObject["Win32ErrorCode"] != null ? ManagementObject["Win32ErrorCode"] as uint? : null; }
            set { ManagementObject["Win32ErrorCode"] = value; }
        }
        public Win32_JobObjectStatus(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Returns a complete list, empty when nothing matches. Connect and query exceptions
        /// propagate.
        /// </summary>
        public static IList<Win32_JobObjectStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var queryResults = new List<Win32_JobObjectStatus>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var queryString = "select * from Win32_JobObjectStatus";
            if (!String.IsNullOrEmpty(filter)) {
                // Appended as-is after where, so pass a WQL condition such as "StatusCode = 0"
                // without the keyword.
                queryString += " where " + filter;
            }
            var query = new System.Management.ObjectQuery(queryString);
            // Both using blocks dispose their objects after every result has been wrapped, and
            // also when enumeration throws.
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                // The timeout counts minutes: the default 20 gives 20 minutes, and it applies to
                // the query only.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject result in results)
                    {
                        queryResults.Add(new Win32_JobObjectStatus(result));
                    }
                }
            }
            return queryResults;
        }
    }
}
