/*
 * Wraps a WMI Win32_NetworkClient instance as typed properties and lists the instances in
 * root\cimv2 on a chosen machine. GetInstances connects, runs a WQL select with an optional where
 * clause, and wraps each result. Every property reads or writes the wrapped object by name.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    public class Win32_NetworkClient
    {
        /// <summary>
        /// Every property indexes this object, so it must be set before use. Setters change only
        /// the in-memory copy until something calls Put.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public string Caption { get { return ManagementObject["Caption"] as string; } set { ManagementObject["Caption"] = value; } }
        public string Description { get { return ManagementObject["Description"] as string; } set { ManagementObject["Description"] = value; } }
        /// <summary>
        /// Converts both ways. The getter parses a DMTF string into a DateTime and returns null for
        /// a null field, while the setter formats a value with ToDmtfDateTime and writes null for
        /// null.
        /// </summary>
        public Nullable<System.DateTime> InstallDate { get { if (ManagementObject["InstallDate"] != null) { return (Nullable<System.DateTime>) ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string); } return null; } set { ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; } }
        public string Manufacturer { get { return ManagementObject["Manufacturer"] as string; } set { ManagementObject["Manufacturer"] = value; } }
        public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } }
        public string Status { get { return ManagementObject["Status"] as string; } set { ManagementObject["Status"] = value; } }
        public Win32_NetworkClient(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<Win32_NetworkClient> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_NetworkClient> result = new List<Win32_NetworkClient>();
            // The default "." targets the local machine as \\.\root\cimv2; Connect is called
            // before the query exists.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string queryString = "select * from Win32_NetworkClient";
            if (!string.IsNullOrEmpty(filter)) {
                // For example, filter "Name = 'x'" yields "select * from Win32_NetworkClient where
                // Name = 'x'"; null or "" leaves the select unfiltered.
                queryString = queryString + " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // connectTimeout fills the minutes slot, so 20 allows the search 20 minutes.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // The using blocks dispose the collection and the searcher once every item has
                // been wrapped.
                using (ManagementObjectCollection collection = searcher.Get())
                {
                    foreach(ManagementObject objectManagement in collection)
                    {
                        result.Add(new Win32_NetworkClient(objectManagement));
                    }
                }
            }
            return result;
        }
    }
}
