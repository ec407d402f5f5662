/*
 * Wraps a WMI Win32_Binary object so that its string properties can be read and written by name.
 * GetInstances lists such objects from a machine's root\cimv2 namespace. It connects a scope,
 * builds a WQL select with an optional where clause, runs it under a timeout and wraps each
 * returned ManagementObject. Every property accessor then reads or writes through that wrapped
 * object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_Binary
    {
        /// <summary>
        /// Every accessor below goes through this object, so it must be set before any property is
        /// used; if it is null, each getter and setter throws.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// The getters use as string, so a missing or non-string value comes back as null. The
        /// setters change only the in-memory copy, because nothing here calls Put.
        /// </summary>
        public string Caption { get { return ManagementObject[@"Caption"] as string; } set { ManagementObject.SetPropertyValue("Caption", value); } }
        public string Data { get { return ManagementObject[@"Data"] as string; } set { ManagementObject.SetPropertyValue("Data", value); } }
        public string Description { get { return ManagementObject[@"Description"] as string; } set { ManagementObject.SetPropertyValue("Description", value); } }
        public string Name { get { return ManagementObject[@"Name"] as string; } set { ManagementObject.SetPropertyValue("Name", value); } }
        public string ProductCode { get { return ManagementObject[@"ProductCode"] as string; } set { ManagementObject.SetPropertyValue("ProductCode", value); } }
        public string SettingID { get { return ManagementObject[@"SettingID"] as string; } set { ManagementObject.SetPropertyValue("SettingID", value); } }
        public Win32_Binary(ManagementObject obj) { ManagementObject = obj; }
        public static IList<Win32_Binary> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_Binary>();
            // With the default computerName ".", the path becomes \\.\root\cimv2, which is the
            // local machine.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var query = @"select * from Win32_Binary";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }
            var obbjectQuery = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(scope, obbjectQuery))
            {
                // TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the default
                // 20 gives a 20-minute limit on the query. Connect above runs without this limit.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        instances.Add(new Win32_Binary(obj));
                    }
                }
            }
            return instances;
        }
    }
}
