/*
 * Wraps instances of the WMI class Win32_PerfRawData_ESENT_DatabaseTableClasses from root\cimv2 as
 * typed objects. Their properties read and write named values of one ManagementObject on demand,
 * and writes stay in memory because nothing here calls Put. GetInstances connects, builds a WQL
 * select with an optional where clause, and wraps each result. Raw values come back unprocessed,
 * so combining them with their _Base, Frequency_ and Timestamp_ values is left to the caller.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
    public class Win32_PerfRawData_ESENT_DatabaseTableClasses {
        /// <summary>
        /// Every accessor indexes this object by name, so it must be non-null before any property
        /// is used.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public string Caption {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        public uint? DatabaseCacheMissesPersec {
            get { return ManagementObject["DatabaseCacheMissesPersec"] as uint?; }
            set { ManagementObject["DatabaseCacheMissesPersec"] = value; }
        }
        public uint? DatabaseCachePercentHit {
            get { return ManagementObject["DatabaseCachePercentHit"] as uint?; }
            set { ManagementObject["DatabaseCachePercentHit"] = value; }
        }
        /// <summary>
        /// This is the denominator for DatabaseCachePercentHit. The class never combines the pair,
        /// and a null or zero base leaves the ratio undefined.
        /// </summary>
        public uint? DatabaseCachePercentHit_Base {
            get { return ManagementObject["DatabaseCachePercentHit_Base"] as uint?; }
            set { ManagementObject["DatabaseCachePercentHit_Base"] = value; }
        }
        public uint? DatabaseCachePercentHitUncorrelated {
            get { return ManagementObject["DatabaseCachePercentHitUncorrelated"] as uint?; }
            set { ManagementObject["DatabaseCachePercentHitUncorrelated"] = value; }
        }
        public uint? DatabaseCachePercentHitUncorrelated_Base {
            get { return ManagementObject["DatabaseCachePercentHitUncorrelated_Base"] as uint?; }
            set { ManagementObject["DatabaseCachePercentHitUncorrelated_Base"] = value; }
        }
        public uint? DatabaseCacheRequestsPersec {
            get { return ManagementObject["DatabaseCacheRequestsPersec"] as uint?; }
            set { ManagementObject["DatabaseCacheRequestsPersec"] = value; }
        }
        /// <summary>
        /// The size values are ulong? while the counters above are uint?. The as-cast yields null
        /// on any type mismatch instead of throwing.
        /// </summary>
        public ulong? DatabaseCacheSize {
            get { return ManagementObject["DatabaseCacheSize"] as ulong?; }
            set { ManagementObject["DatabaseCacheSize"] = value; }
        }
        public ulong? DatabaseCacheSizeMB {
            get { return ManagementObject["DatabaseCacheSizeMB"] as ulong?; }
            set { ManagementObject["DatabaseCacheSizeMB"] = value; }
        }
        public string Description {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        public ulong? Frequency_Object {
            get { return ManagementObject["Frequency_Object"] as ulong?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        public ulong? Frequency_PerfTime {
            get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        public ulong? Frequency_Sys100NS {
            get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        public string Name {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        public ulong? Timestamp_Object {
            get { return ManagementObject["Timestamp_Object"] as ulong?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        public ulong? Timestamp_PerfTime {
            get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        public ulong? Timestamp_Sys100NS {
            get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        /// <summary>
        /// The constructor only stores the reference. A null argument fails later, on the first
        /// property access.
        /// </summary>
        public Win32_PerfRawData_ESENT_DatabaseTableClasses(ManagementObject obj) { ManagementObject = obj; }
        public static IList<Win32_PerfRawData_ESENT_DatabaseTableClasses> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var vals = new List<Win32_PerfRawData_ESENT_DatabaseTableClasses>();
            // The default computerName "." gives \\.\root\cimv2. A failed connection throws from
            // Connect before the query is built.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string query_string = @"select * from Win32_PerfRawData_ESENT_DatabaseTableClasses";
            // A non-empty filter is appended verbatim, so Name = 'x' produces select * from
            // Win32_PerfRawData_ESENT_DatabaseTableClasses where Name = 'x'.
            if (!string.IsNullOrEmpty(filter))
                query_string = query_string + " where " + filter;
            var query = new ObjectQuery(query_string);
            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout fills the minutes slot of TimeSpan, so the default of 20 allows 20
            // minutes for the query.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Get runs the query, and each object is wrapped as it is enumerated, so the list
            // follows enumeration order.
            foreach (ManagementObject o in searcher.Get()) {
                var val = new Win32_PerfRawData_ESENT_DatabaseTableClasses(o);
                vals.Add(val);
            }
            // When no instance matches, the result is an empty list, never null.
            return vals;
        }
    }
}
