/*
 * Wraps a WMI Win32_PatchPackage object, whose properties are all strings, and lists such objects
 * from a machine's root\cimv2. GetInstances connects, selects every instance or those matching an
 * optional where clause, and wraps each result. The property getters return null for any value
 * that is missing or not a string.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_PatchPackage
    {
        public ManagementObject ManagementObject { get; set; }
        public string Caption { get { return ManagementObject[@"Caption"] as string; } set { ManagementObject.SetPropertyValue("Caption", value); } }
        public string Description { get { return ManagementObject[@"Description"] as string; } set { ManagementObject.SetPropertyValue("Description", value); } }
        /// <summary>
        /// PatchID and ProductCode are read and written through the wrapped object like the others.
        /// A set changes only the local copy unless the caller later saves it.
        /// </summary>
        public string PatchID { get { return ManagementObject[@"PatchID"] as string; } set { ManagementObject.SetPropertyValue("PatchID", value); } }
        public string ProductCode { get { return ManagementObject[@"ProductCode"] as string; } set { ManagementObject.SetPropertyValue("ProductCode", value); } }
        public string SettingID { get { return ManagementObject[@"SettingID"] as string; } set { ManagementObject.SetPropertyValue("SettingID", value); } }
        public Win32_PatchPackage(ManagementObject obj) { ManagementObject = obj; }
        public static IList<Win32_PatchPackage> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_PatchPackage>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var query = @"select * from Win32_PatchPackage";
            if (!string.IsNullOrEmpty(filter))
            {
                // A filter such as "ProductCode='x'" is appended after " where ", and an empty
                // filter leaves the query unfiltered.
                query += " where " + filter;
            }
            var obbjectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, obbjectQuery);
            // The timeout is in minutes, so passing 1 limits the query to one minute.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new Win32_PatchPackage(obj));
            }
            return instances;
        }
    }
}
