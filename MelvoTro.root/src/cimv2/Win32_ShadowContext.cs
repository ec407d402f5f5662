/*
 * Wraps a WMI Win32_ShadowContext object, which holds mostly boolean flags plus a few strings, as
 * nullable properties. GetInstances connects to root\cimv2 on the chosen machine and selects all
 * instances, or only those matching the caller's where clause. It wraps each result in this class.
 * Each flag is read from and written to the shared ManagementObject on every access, with no
 * caching, so successive reads reflect any set made in between.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_ShadowContext
    {
        public ManagementObject ManagementObject { get; set; }
        public string Caption { get { return ManagementObject[@"Caption"] as string; } set { ManagementObject.SetPropertyValue("Caption", value); } }
        /// <summary>
        /// Each bool? getter returns true or false only when the stored value is a boxed bool; a
        /// missing value or any other type reads as null. That three-way result lets callers tell
        /// unset apart from false.
        /// </summary>
        public bool? ClientAccessible { get { return ManagementObject[@"ClientAccessible"] as bool?; } set { ManagementObject.SetPropertyValue("ClientAccessible", value); } }
        public string Description { get { return ManagementObject[@"Description"] as string; } set { ManagementObject.SetPropertyValue("Description", value); } }
        public bool? Differential { get { return ManagementObject[@"Differential"] as bool?; } set { ManagementObject.SetPropertyValue("Differential", value); } }
        public bool? ExposedLocally { get { return ManagementObject[@"ExposedLocally"] as bool?; } set { ManagementObject.SetPropertyValue("ExposedLocally", value); } }
        public bool? ExposedRemotely { get { return ManagementObject[@"ExposedRemotely"] as bool?; } set { ManagementObject.SetPropertyValue("ExposedRemotely", value); } }
        public bool? HardwareAssisted { get { return ManagementObject[@"HardwareAssisted"] as bool?; } set { ManagementObject.SetPropertyValue("HardwareAssisted", value); } }
        public bool? Imported { get { return ManagementObject[@"Imported"] as bool?; } set { ManagementObject.SetPropertyValue("Imported", value); } }
        public string Name { get { return ManagementObject[@"Name"] as string; } set { ManagementObject.SetPropertyValue("Name", value); } }
        public bool? NoAutoRelease { get { return ManagementObject[@"NoAutoRelease"] as bool?; } set { ManagementObject.SetPropertyValue("NoAutoRelease", value); } }
        public bool? NotSurfaced { get { return ManagementObject[@"NotSurfaced"] as bool?; } set { ManagementObject.SetPropertyValue("NotSurfaced", value); } }
        public bool? NoWriters { get { return ManagementObject[@"NoWriters"] as bool?; } set { ManagementObject.SetPropertyValue("NoWriters", value); } }
        public bool? Persistent { get { return ManagementObject[@"Persistent"] as bool?; } set { ManagementObject.SetPropertyValue("Persistent", value); } }
        public bool? Plex { get { return ManagementObject[@"Plex"] as bool?; } set { ManagementObject.SetPropertyValue("Plex", value); } }
        public string SettingID { get { return ManagementObject[@"SettingID"] as string; } set { ManagementObject.SetPropertyValue("SettingID", value); } }
        public bool? Transportable { get { return ManagementObject[@"Transportable"] as bool?; } set { ManagementObject.SetPropertyValue("Transportable", value); } }
        /// <summary>
        /// The wrapper keeps a reference to obj and does not copy it, so other holders of the same
        /// object see any values set through this class.
        /// </summary>
        public Win32_ShadowContext(ManagementObject obj) { ManagementObject = obj; }
        public static IList<Win32_ShadowContext> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_ShadowContext>();
            // A computerName of "." targets the local machine; any other name is placed between \\
            // and \root\cimv2 as given.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var query = @"select * from Win32_ShadowContext";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is inserted as raw WQL, so filter "Persistent=true" gives "select *
                // from Win32_ShadowContext where Persistent=true".
                query += " where " + filter;
            }
            var obbjectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, obbjectQuery);
            // The limit is in minutes, so the default of 20 means a twenty-minute search timeout.
            // Connect above is not covered by it.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new Win32_ShadowContext(obj));
            }
            // If the query matches nothing, the list is empty rather than null.
            return instances;
        }
    }
}
