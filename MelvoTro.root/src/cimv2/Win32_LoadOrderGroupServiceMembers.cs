/*
 * Wraps a Win32_LoadOrderGroupServiceMembers object from root\cimv2 and exposes its two component
 * properties as strings bound directly to it. GetInstances connects to the chosen machine and runs
 * a select over the class, with an optional where clause. It returns one wrapper for each result.
 */
using System;
using System.Collections.Generic;
using System.Management;


namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Win32_LoadOrderGroupServiceMembers
    /// </summary>
    public class Win32_LoadOrderGroupServiceMembers
    {
        public ManagementObject ManagementObject { get; set; }
        public string GroupComponent
        {
            get
            {
                // The value reads as null when it is unset or not a string.
                return this.ManagementObject["GroupComponent"] as string;
            }
            set
            {
                // The value is written only to the wrapped in-memory object.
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
        public Win32_LoadOrderGroupServiceMembers(ManagementObject obj)
        {
            // The reference is taken unchecked; a null obj makes every property throw.
            this.ManagementObject = obj;
        }
        public static IList<Win32_LoadOrderGroupServiceMembers> GetInstances(string computerName = ".", string filter = "", Int32 connectTimeout = 20)
        {
            IList<Win32_LoadOrderGroupServiceMembers> Win32_LoadOrderGroupServiceMembersList = new List<Win32_LoadOrderGroupServiceMembers>();
            ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // With ".", the connection goes to the local machine's namespace.
            managementScope.Connect();
            string queryString = @"select * from Win32_LoadOrderGroupServiceMembers";
            if (!string.IsNullOrEmpty(filter))
            {
                // A null or empty filter leaves the select unfiltered; otherwise the text follows
                // " where " verbatim.
                queryString += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher query = new ManagementObjectSearcher(managementScope, objectQuery);
            // The argument is minutes, so the default 20 becomes a 20-minute limit.
            query.Options.Timeout = new TimeSpan(0,connectTimeout, 0);
            ManagementObjectCollection list = query.Get();
            foreach (ManagementObject item in list)
            {
                Win32_LoadOrderGroupServiceMembersList.Add(new Win32_LoadOrderGroupServiceMembers(item));
            }
            // The list comes back empty rather than null when nothing matches.
            return Win32_LoadOrderGroupServiceMembersList;
        }
    }
}
