/*
 * Wraps a WMI Win32_Property object, which exposes a Property name and its Value as strings
 * alongside the usual caption fields. GetInstances connects to root\cimv2 on the named machine,
 * runs a WQL select with an optional where clause and wraps each returned object. Every getter
 * reads through the wrapped ManagementObject, and every setter writes back to it.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_Property
    {
        public ManagementObject ManagementObject { get; set; }
        public string Caption { get { return ManagementObject[@"Caption"] as string; } set { ManagementObject.SetPropertyValue("Caption", value); } }
        public string Description { get { return ManagementObject[@"Description"] as string; } set { ManagementObject.SetPropertyValue("Description", value); } }
        public string ProductCode { get { return ManagementObject[@"ProductCode"] as string; } set { ManagementObject.SetPropertyValue("ProductCode", value); } }
        /// <summary>
        /// Both Property and Value use as string, so a non-string stored value reads as null rather
        /// than being converted.
        /// </summary>
        public string Property { get { return ManagementObject[@"Property"] as string; } set { ManagementObject.SetPropertyValue("Property", value); } }
        public string SettingID { get { return ManagementObject[@"SettingID"] as string; } set { ManagementObject.SetPropertyValue("SettingID", value); } }
        public string Value { get { return ManagementObject[@"Value"] as string; } set { ManagementObject.SetPropertyValue("Value", value); } }
        public Win32_Property(ManagementObject obj) { ManagementObject = obj; }
        public static IList<Win32_Property> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_Property>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var query = @"select * from Win32_Property";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, filter "Property='X'" yields "select * from Win32_Property where
                // Property='X'". A null filter adds nothing.
                query += " where " + filter;
            }
            var obbjectQuery = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(scope, obbjectQuery))
            {
                // The limit is in minutes (the default 20 means twenty minutes). The searcher and
                // its result collection are disposed when the using blocks close.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        instances.Add(new Win32_Property(obj));
                    }
                }
            }
            return instances;
        }
    }
}
