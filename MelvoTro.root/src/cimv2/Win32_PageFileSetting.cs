/*
 * Wraps a WMI Win32_PageFileSetting object and exposes its name, descriptive text and size
 * settings as nullable properties. GetInstances connects to root\cimv2 on the given machine and
 * selects all instances, optionally narrowed by a where clause. It then wraps each result. Reads
 * and writes go straight to the wrapped ManagementObject; this class keeps no state of its own.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_PageFileSetting
    {
        public ManagementObject ManagementObject { get; set; }
        public string Caption { get { return ManagementObject[@"Caption"] as string; } set { ManagementObject.SetPropertyValue("Caption", value); } }
        public string Description { get { return ManagementObject[@"Description"] as string; } set { ManagementObject.SetPropertyValue("Description", value); } }
        /// <summary>
        /// The sizes come back as null when the stored value is absent or is not boxed as a uint.
        /// The setter passes the nullable value to SetPropertyValue as given.
        /// </summary>
        public uint? InitialSize { get { return ManagementObject[@"InitialSize"] as uint?; } set { ManagementObject.SetPropertyValue("InitialSize", value); } }
        public uint? MaximumSize { get { return ManagementObject[@"MaximumSize"] as uint?; } set { ManagementObject.SetPropertyValue("MaximumSize", value); } }
        public string Name { get { return ManagementObject[@"Name"] as string; } set { ManagementObject.SetPropertyValue("Name", value); } }
        public string SettingID { get { return ManagementObject[@"SettingID"] as string; } set { ManagementObject.SetPropertyValue("SettingID", value); } }
        public Win32_PageFileSetting(ManagementObject obj) { ManagementObject = obj; }
        public static IList<Win32_PageFileSetting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_PageFileSetting>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var query = @"select * from Win32_PageFileSetting";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, filter "Name like 'C:%'" yields "select * from
                // Win32_PageFileSetting where Name like 'C:%'".
                query += " where " + filter;
            }
            var obbjectQuery = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(scope, obbjectQuery))
            {
                // The limit is in minutes, so the default 20 allows the query twenty minutes. The
                // searcher and result collection are disposed once all results are wrapped.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        instances.Add(new Win32_PageFileSetting(obj));
                    }
                }
            }
            return instances;
        }
    }
}
