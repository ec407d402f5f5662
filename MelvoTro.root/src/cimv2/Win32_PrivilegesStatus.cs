/*
 * Wraps one WMI object from root\cimv2 as a Win32_PrivilegesStatus record, mapping its values,
 * including two privilege lists, to typed properties that index the object on every read and
 * write. Absent values, and values that fail the as cast to the declared type, read as null.
 * GetInstances connects to the namespace, queries all instances with an optional WQL condition,
 * and wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_PrivilegesStatus
    {
        /// <summary>
        /// Every property dereferences this without a check, so it must be non-null first.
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
        public string[] PrivilegesNotHeld
        {
            // Null when the value is absent or is not a string array.
            get { return ManagementObject["PrivilegesNotHeld"] != null ? ManagementObject["PrivilegesNotHeld"] as string[] : null; }
            set { ManagementObject["PrivilegesNotHeld"] = value; }
        }
        public string[] PrivilegesRequired
        {
            get { return ManagementObject["PrivilegesRequired"] != null ? ManagementObject["PrivilegesRequired"] as string[] : null; }
            set { ManagementObject["PrivilegesRequired"] = value; }
        }
        public string ProviderName
        {
            get { return ManagementObject["ProviderName"] != null ? ManagementObject["ProviderName"] as string : null; }
            set { ManagementObject["ProviderName"] = value; }
        }
        public uint? StatusCode
        {
            // Only a value boxed as uint survives the as cast; any other type reads as null.
            get { return ManagementObject["StatusCode"] != null ? ManagementObject["StatusCode"] as uint? : null; }
            set { ManagementObject["StatusCode"] = value; }
        }
        public Win32_PrivilegesStatus(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Returns an empty list if nothing matches. Failures in Connect or the query throw to the
        /// caller.
        /// </summary>
        public static IList<Win32_PrivilegesStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var queryResults = new List<Win32_PrivilegesStatus>();
            // The default "." resolves to \\.\root\cimv2 on the local machine.
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var queryString = "select * from Win32_PrivilegesStatus";
            if (!String.IsNullOrEmpty(filter)) {
                // The filter is added verbatim, so it must be a condition only, for example
                // "StatusCode = 0".
                queryString += " where " + filter;
            }
            var query = new System.Management.ObjectQuery(queryString);
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(0, connectTimeout, 0) means minutes, so the default is 20 minutes. It
                // applies to the query and not to Connect.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject result in results)
                    {
                        queryResults.Add(new Win32_PrivilegesStatus(result));
                    }
                }
            }
            return queryResults;
        }
    }
}
