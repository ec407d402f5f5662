/*
 * Wraps a WMI Win32_Desktop object and exposes its settings as typed nullable properties.
 * GetInstances queries root\cimv2 on a given machine and returns one wrapper per desktop object
 * found. Each property looks up its value by name on the shared ManagementObject when read, and
 * writes it back there when set. The wrapper never caches values, so a read always reflects
 * whatever the wrapped object currently holds, including earlier unsaved sets.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_Desktop
    {
        /// <summary>
        /// Holds the single source of every property below. Replacing it makes all later reads and
        /// writes go to the new object.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// The as uint? cast yields null both when the value is absent and when it is boxed as any
        /// type other than uint. A stored 1 of type uint gives 1, but the same number stored as a
        /// ushort gives null.
        /// </summary>
        public uint? BorderWidth { get { return ManagementObject[@"BorderWidth"] as uint?; } set { ManagementObject.SetPropertyValue("BorderWidth", value); } }
        public string Caption { get { return ManagementObject[@"Caption"] as string; } set { ManagementObject.SetPropertyValue("Caption", value); } }
        /// <summary>
        /// Boolean settings follow the same rule. A boxed bool gives true or false, and anything
        /// else, including no value, gives null.
        /// </summary>
        public bool? CoolSwitch { get { return ManagementObject[@"CoolSwitch"] as bool?; } set { ManagementObject.SetPropertyValue("CoolSwitch", value); } }
        public uint? CursorBlinkRate { get { return ManagementObject[@"CursorBlinkRate"] as uint?; } set { ManagementObject.SetPropertyValue("CursorBlinkRate", value); } }
        public string Description { get { return ManagementObject[@"Description"] as string; } set { ManagementObject.SetPropertyValue("Description", value); } }
        public bool? DragFullWindows { get { return ManagementObject[@"DragFullWindows"] as bool?; } set { ManagementObject.SetPropertyValue("DragFullWindows", value); } }
        public uint? GridGranularity { get { return ManagementObject[@"GridGranularity"] as uint?; } set { ManagementObject.SetPropertyValue("GridGranularity", value); } }
        public uint? IconSpacing { get { return ManagementObject[@"IconSpacing"] as uint?; } set { ManagementObject.SetPropertyValue("IconSpacing", value); } }
        public string IconTitleFaceName { get { return ManagementObject[@"IconTitleFaceName"] as string; } set { ManagementObject.SetPropertyValue("IconTitleFaceName", value); } }
        public uint? IconTitleSize { get { return ManagementObject[@"IconTitleSize"] as uint?; } set { ManagementObject.SetPropertyValue("IconTitleSize", value); } }
        public bool? IconTitleWrap { get { return ManagementObject[@"IconTitleWrap"] as bool?; } set { ManagementObject.SetPropertyValue("IconTitleWrap", value); } }
        public string Name { get { return ManagementObject[@"Name"] as string; } set { ManagementObject.SetPropertyValue("Name", value); } }
        public string Pattern { get { return ManagementObject[@"Pattern"] as string; } set { ManagementObject.SetPropertyValue("Pattern", value); } }
        public bool? ScreenSaverActive { get { return ManagementObject[@"ScreenSaverActive"] as bool?; } set { ManagementObject.SetPropertyValue("ScreenSaverActive", value); } }
        public string ScreenSaverExecutable { get { return ManagementObject[@"ScreenSaverExecutable"] as string; } set { ManagementObject.SetPropertyValue("ScreenSaverExecutable", value); } }
        public bool? ScreenSaverSecure { get { return ManagementObject[@"ScreenSaverSecure"] as bool?; } set { ManagementObject.SetPropertyValue("ScreenSaverSecure", value); } }
        public uint? ScreenSaverTimeout { get { return ManagementObject[@"ScreenSaverTimeout"] as uint?; } set { ManagementObject.SetPropertyValue("ScreenSaverTimeout", value); } }
        public string SettingID { get { return ManagementObject[@"SettingID"] as string; } set { ManagementObject.SetPropertyValue("SettingID", value); } }
        public string Wallpaper { get { return ManagementObject[@"Wallpaper"] as string; } set { ManagementObject.SetPropertyValue("Wallpaper", value); } }
        public bool? WallpaperStretched { get { return ManagementObject[@"WallpaperStretched"] as bool?; } set { ManagementObject.SetPropertyValue("WallpaperStretched", value); } }
        public bool? WallpaperTiled { get { return ManagementObject[@"WallpaperTiled"] as bool?; } set { ManagementObject.SetPropertyValue("WallpaperTiled", value); } }
        /// <summary>
        /// Stores obj without copying or checking it, so changes made here are visible to anyone
        /// else holding the same ManagementObject.
        /// </summary>
        public Win32_Desktop(ManagementObject obj) { ManagementObject = obj; }
        public static IList<Win32_Desktop> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_Desktop>();
            // Concatenation puts computerName between \\ and \root\cimv2, so a name such as "srv1"
            // produces \\srv1\root\cimv2.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connects before the query so that a bad host or namespace fails here, before any
            // searching starts.
            scope.Connect();
            var query = @"select * from Win32_Desktop";
            // A null or empty filter leaves the query as "select * from Win32_Desktop", which
            // returns every instance.
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim as a WQL condition, so filter "Name='x'"
                // produces "select * from Win32_Desktop where Name='x'".
                query += " where " + filter;
            }
            var obbjectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, obbjectQuery);
            // The limit is in minutes (the hours, minutes, seconds constructor), so the default 20
            // means twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new Win32_Desktop(obj));
            }
            // Returns an empty list when nothing matches. Items appear in the order the search
            // enumerated them.
            return instances;
        }
    }
}
