/*
 * Wraps a Win32_SystemOperatingSystem WMI object, exposing two string component properties and a
 * nullable boolean PrimaryOS. Each property reads and writes straight through to the wrapped
 * object. The static GetInstances connects to root\cimv2 on a machine and selects the class with
 * an optional where clause. It returns a list with one wrapper per result.
 */
using System;
using System.Collections.Generic;
using System.Management;


namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Win32_SystemOperatingSystem
    /// </summary>
    public class Win32_SystemOperatingSystem
    {
        public ManagementObject ManagementObject { get; set; }
        public string GroupComponent
        {
            get
            {
                // The as cast returns null for a missing or non-string value.
                return this.ManagementObject["GroupComponent"] as string;
            }
            set
            {
                // This changes the in-memory object only; there is no Put call.
                this.ManagementObject["GroupComponent"] = value;
            }
        }
        public string PartComponent
        {
            get
            {
                return this.ManagementObject["PartComponent"] as string;
            }
            set
            {
                this.ManagementObject["PartComponent"] = value;
            }
        }
        /// <summary>
        /// PrimaryOS (bool)
        /// </summary>
        public bool? PrimaryOS
        {
            get
            {
                // An unset or non-boolean value reads as null, so callers see true, false or null.
                return this.ManagementObject["PrimaryOS"] as bool?;
            }
            set
            {
                // Assigning null clears the property to null on the in-memory object.
                this.ManagementObject["PrimaryOS"] = value;
            }
        }
        public Win32_SystemOperatingSystem(ManagementObject obj)
        {
            // The reference is stored unchecked, so a null obj makes every property throw.
            this.ManagementObject = obj;
        }
        public static IList<Win32_SystemOperatingSystem> GetInstances(string computerName = ".", string filter = "", Int32 connectTimeout = 20)
        {
            IList<Win32_SystemOperatingSystem> Win32_SystemOperatingSystemList = new List<Win32_SystemOperatingSystem>();
            // "." connects to the local machine's root\cimv2.
            ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            string queryString = @"select * from Win32_SystemOperatingSystem";
            if (!string.IsNullOrEmpty(filter))
            {
                // For filter F the text becomes "select * from Win32_SystemOperatingSystem where
                // F"; a null or empty filter is skipped.
                queryString += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher query = new ManagementObjectSearcher(managementScope, objectQuery);
            // The second argument is minutes: the default 20 means 20 minutes.
            query.Options.Timeout = new TimeSpan(0,connectTimeout, 0);
            ManagementObjectCollection list = query.Get();
            foreach (ManagementObject item in list)
            {
                Win32_SystemOperatingSystemList.Add(new Win32_SystemOperatingSystem(item));
            }
            // No matches give an empty list, not null.
            return Win32_SystemOperatingSystemList;
        }
    }
}
