/*
 * Wraps one Win32_SystemLoadOrderGroups object from root\cimv2. Its two component properties read
 * and write straight through to that object. GetInstances connects to the given machine, with "."
 * meaning the local one, and selects the class with an optional where clause. It then wraps each
 * result.
 */
using System;
using System.Collections.Generic;
using System.Management;


namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Win32_SystemLoadOrderGroups
    /// </summary>
    public class Win32_SystemLoadOrderGroups
    {
        public ManagementObject ManagementObject { get; set; }
        public string GroupComponent
        {
            get
            {
                // Null is returned when the value is unset or not a string.
                return this.ManagementObject["GroupComponent"] as string;
            }
            set
            {
                // The assignment affects only the object in memory, and this class does not store
                // it.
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
        public Win32_SystemLoadOrderGroups(ManagementObject obj)
        {
            // No null check is made; a null obj makes the properties throw.
            this.ManagementObject = obj;
        }
        public static IList<Win32_SystemLoadOrderGroups> GetInstances(string computerName = ".", string filter = "", Int32 connectTimeout = 20)
        {
            IList<Win32_SystemLoadOrderGroups> Win32_SystemLoadOrderGroupsList = new List<Win32_SystemLoadOrderGroups>();
            ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting first means a connection failure surfaces before any query is built.
            managementScope.Connect();
            string queryString = @"select * from Win32_SystemLoadOrderGroups";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended unchanged after " where ", and an empty one adds no
                // clause.
                queryString += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher query = new ManagementObjectSearcher(managementScope, objectQuery);
            // connectTimeout counts minutes, so 20 limits the query to 20 minutes.
            query.Options.Timeout = new TimeSpan(0,connectTimeout, 0);
            ManagementObjectCollection list = query.Get();
            foreach (ManagementObject item in list)
            {
                Win32_SystemLoadOrderGroupsList.Add(new Win32_SystemLoadOrderGroups(item));
            }
            // The list is empty when nothing matches.
            return Win32_SystemLoadOrderGroupsList;
        }
    }
}
