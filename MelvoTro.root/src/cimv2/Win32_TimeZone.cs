/*
 * Wraps a WMI Win32_TimeZone object and exposes its bias, name and standard and daylight date-part
 * fields as nullable typed properties. GetInstances connects to root\cimv2 on a given machine,
 * selects instances with an optional where clause and returns one wrapper per result. Each
 * property reads or writes the wrapped ManagementObject by name. The C# types differ between
 * fields, and the getters use as-casts, so each getter gives a value only when the stored boxed
 * type matches its declared type exactly.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_TimeZone
    {
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Bias and DaylightBias are read as int?, while StandardBias below is read as uint?. The
        /// same stored number therefore reads as a value through one of them and as null through
        /// the other if its boxed type differs.
        /// </summary>
        public int? Bias { get { return ManagementObject[@"Bias"] as int?; } set { ManagementObject.SetPropertyValue("Bias", value); } }
        public string Caption { get { return ManagementObject[@"Caption"] as string; } set { ManagementObject.SetPropertyValue("Caption", value); } }
        public int? DaylightBias { get { return ManagementObject[@"DaylightBias"] as int?; } set { ManagementObject.SetPropertyValue("DaylightBias", value); } }
        public uint? DaylightDay { get { return ManagementObject[@"DaylightDay"] as uint?; } set { ManagementObject.SetPropertyValue("DaylightDay", value); } }
        /// <summary>
        /// The day-of-week fields are byte?, so a value stored as a byte such as 3 reads as 3, but
        /// a wider integer type reads as null.
        /// </summary>
        public byte? DaylightDayOfWeek { get { return ManagementObject[@"DaylightDayOfWeek"] as byte?; } set { ManagementObject.SetPropertyValue("DaylightDayOfWeek", value); } }
        public uint? DaylightHour { get { return ManagementObject[@"DaylightHour"] as uint?; } set { ManagementObject.SetPropertyValue("DaylightHour", value); } }
        public uint? DaylightMillisecond { get { return ManagementObject[@"DaylightMillisecond"] as uint?; } set { ManagementObject.SetPropertyValue("DaylightMillisecond", value); } }
        public uint? DaylightMinute { get { return ManagementObject[@"DaylightMinute"] as uint?; } set { ManagementObject.SetPropertyValue("DaylightMinute", value); } }
        public uint? DaylightMonth { get { return ManagementObject[@"DaylightMonth"] as uint?; } set { ManagementObject.SetPropertyValue("DaylightMonth", value); } }
        public string DaylightName { get { return ManagementObject[@"DaylightName"] as string; } set { ManagementObject.SetPropertyValue("DaylightName", value); } }
        public uint? DaylightSecond { get { return ManagementObject[@"DaylightSecond"] as uint?; } set { ManagementObject.SetPropertyValue("DaylightSecond", value); } }
        public uint? DaylightYear { get { return ManagementObject[@"DaylightYear"] as uint?; } set { ManagementObject.SetPropertyValue("DaylightYear", value); } }
        public string Description { get { return ManagementObject[@"Description"] as string; } set { ManagementObject.SetPropertyValue("Description", value); } }
        public string SettingID { get { return ManagementObject[@"SettingID"] as string; } set { ManagementObject.SetPropertyValue("SettingID", value); } }
        /// <summary>
        /// StandardBias uses uint?, unlike the int? used for Bias and DaylightBias, so only a boxed
        /// uint gives a value here.
        /// </summary>
        public uint? StandardBias { get { return ManagementObject[@"StandardBias"] as uint?; } set { ManagementObject.SetPropertyValue("StandardBias", value); } }
        public uint? StandardDay { get { return ManagementObject[@"StandardDay"] as uint?; } set { ManagementObject.SetPropertyValue("StandardDay", value); } }
        public byte? StandardDayOfWeek { get { return ManagementObject[@"StandardDayOfWeek"] as byte?; } set { ManagementObject.SetPropertyValue("StandardDayOfWeek", value); } }
        public uint? StandardHour { get { return ManagementObject[@"StandardHour"] as uint?; } set { ManagementObject.SetPropertyValue("StandardHour", value); } }
        public uint? StandardMillisecond { get { return ManagementObject[@"StandardMillisecond"] as uint?; } set { ManagementObject.SetPropertyValue("StandardMillisecond", value); } }
        public uint? StandardMinute { get { return ManagementObject[@"StandardMinute"] as uint?; } set { ManagementObject.SetPropertyValue("StandardMinute", value); } }
        public uint? StandardMonth { get { return ManagementObject[@"StandardMonth"] as uint?; } set { ManagementObject.SetPropertyValue("StandardMonth", value); } }
        public string StandardName { get { return ManagementObject[@"StandardName"] as string; } set { ManagementObject.SetPropertyValue("StandardName", value); } }
        public uint? StandardSecond { get { return ManagementObject[@"StandardSecond"] as uint?; } set { ManagementObject.SetPropertyValue("StandardSecond", value); } }
        public uint? StandardYear { get { return ManagementObject[@"StandardYear"] as uint?; } set { ManagementObject.SetPropertyValue("StandardYear", value); } }
        /// <summary>
        /// The wrapper stores obj unchecked; with a null object, every one of the properties above
        /// throws on access.
        /// </summary>
        public Win32_TimeZone(ManagementObject obj) { ManagementObject = obj; }
        public static IList<Win32_TimeZone> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_TimeZone>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var query = @"select * from Win32_TimeZone";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, filter "Bias=0" yields "select * from Win32_TimeZone where Bias=0".
                // An empty filter returns all instances.
                query += " where " + filter;
            }
            var obbjectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, obbjectQuery);
            // connectTimeout is passed as the minutes argument, so the default 20 allows a
            // twenty-minute search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new Win32_TimeZone(obj));
            }
            // The list is empty when nothing matches and keeps the order in which the search
            // returned its objects.
            return instances;
        }
    }
}
