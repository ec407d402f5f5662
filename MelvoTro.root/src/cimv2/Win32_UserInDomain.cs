/*
 * Wraps a Win32_UserInDomain WMI object from root\cimv2 and exposes its two component properties
 * as strings read from and written to it directly. GetInstances connects to a machine, runs a
 * select with an optional where clause and wraps each result. The searcher and result collection
 * are disposed by using blocks once the loop ends.
 */
using System;
using System.Collections.Generic;
using System.Management;


namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Win32_UserInDomain
    /// </summary>
    public class Win32_UserInDomain
    {
        public ManagementObject ManagementObject { get; set; }
        public string GroupComponent
        {
            get
            {
                // A missing or non-string value reads as null.
                return this.ManagementObject["GroupComponent"] as string;
            }
            set
            {
                // The change affects only the in-memory object, since this class makes no Put
                // call.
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
        public Win32_UserInDomain(ManagementObject obj)
        {
            // The reference is stored unchecked, so a null obj makes the properties throw.
            this.ManagementObject = obj;
        }
        public static IList<Win32_UserInDomain> GetInstances(string computerName = ".", string filter = "", Int32 connectTimeout = 20)
        {
            IList<Win32_UserInDomain> Win32_UserInDomainList = new List<Win32_UserInDomain>();
            // "." gives \\.\root\cimv2 on the local machine, and a host name selects that machine
            // instead.
            ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            string queryString = @"select * from Win32_UserInDomain";
            if (!string.IsNullOrEmpty(filter))
            {
                // For filter F the query is "select * from Win32_UserInDomain where F".
                queryString += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(queryString);
            using (ManagementObjectSearcher query = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                // The value is counted in minutes, so the default 20 is a 20-minute limit.
                query.Options.Timeout = new TimeSpan(0,connectTimeout, 0);
                using (ManagementObjectCollection list = query.Get())
                {
                    foreach (ManagementObject item in list)
                    {
                        Win32_UserInDomainList.Add(new Win32_UserInDomain(item));
                    }
                }
            }
            // The wrappers remain usable references in this list after disposal, and the list is
            // empty if nothing matched.
            return Win32_UserInDomainList;
        }
    }
}
