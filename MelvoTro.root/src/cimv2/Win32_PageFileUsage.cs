/*
 * Wraps a WMI Win32_PageFileUsage instance as typed properties and lists the instances in
 * root\cimv2 on a chosen machine. GetInstances connects to the namespace, runs a WQL select with
 * an optional where clause, and wraps each returned object. The size and usage fields come back as
 * uint values, or null when empty. Every property reads or writes the wrapped object by name.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    public class Win32_PageFileUsage
    {
        /// <summary>
        /// Every property indexes this object, so it must be non-null first. Setters alter only the
        /// in-memory copy until something calls Put.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Unboxed with `as Nullable&lt;uint&gt;`, so an empty field or a value of any other boxed
        /// type reads as null. CurrentUsage and PeakUsage behave the same way.
        /// </summary>
        public Nullable<uint> AllocatedBaseSize { get { return ManagementObject["AllocatedBaseSize"] as Nullable<uint>; } set { ManagementObject["AllocatedBaseSize"] = value; } }
        public string Caption { get { return ManagementObject["Caption"] as string; } set { ManagementObject["Caption"] = value; } }
        public Nullable<uint> CurrentUsage { get { return ManagementObject["CurrentUsage"] as Nullable<uint>; } set { ManagementObject["CurrentUsage"] = value; } }
        public string Description { get { return ManagementObject["Description"] as string; } set { ManagementObject["Description"] = value; } }
        /// <summary>
        /// Returns null for a null field; otherwise ManagementDateTimeConverter parses the stored
        /// DMTF string into a DateTime.
        /// </summary>
        public Nullable<System.DateTime> InstallDate { get { if (ManagementObject["InstallDate"] != null) { return (Nullable<System.DateTime>) ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string); } return null; } set { ManagementObject["InstallDate"] = value; } }
        public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } }
        public Nullable<uint> PeakUsage { get { return ManagementObject["PeakUsage"] as Nullable<uint>; } set { ManagementObject["PeakUsage"] = value; } }
        public string Status { get { return ManagementObject["Status"] as string; } set { ManagementObject["Status"] = value; } }
        /// <summary>
        /// Reads as null unless WMI boxed a bool.
        /// </summary>
        public Nullable<bool> TempPageFile { get { return ManagementObject["TempPageFile"] as Nullable<bool>; } set { ManagementObject["TempPageFile"] = value; } }
        public Win32_PageFileUsage(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<Win32_PageFileUsage> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PageFileUsage> result = new List<Win32_PageFileUsage>();
            // "." gives \\.\root\cimv2 for the local machine; Connect runs before the query is
            // built.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string queryString = "select * from Win32_PageFileUsage";
            if (!string.IsNullOrEmpty(filter)) {
                // A filter such as "Name = 'p'" yields "select * from Win32_PageFileUsage where
                // Name = 'p'"; null or "" adds no where clause.
                queryString = queryString + " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // connectTimeout is the minutes argument of TimeSpan, so 20 means a 20-minute
                // limit on the search.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // The collection and the searcher are disposed, in that order, after every item
                // has been wrapped into the result list.
                using (ManagementObjectCollection collection = searcher.Get())
                {
                    foreach(ManagementObject objectManagement in collection)
                    {
                        result.Add(new Win32_PageFileUsage(objectManagement));
                    }
                }
            }
            return result;
        }
    }
}
