/*
 * Holds one CIM_DirectoryContainsFile WMI object and exposes its GroupComponent and PartComponent
 * values as strings. Each get and set goes directly to the held object. The static GetInstances
 * connects to \\computerName\root\cimv2 and selects the class with an optional filter. Each result
 * is wrapped in a new instance.
 */
using System;
using System.Collections.Generic;
using System.Management;


namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// CIM_DirectoryContainsFile
    /// </summary>
    public class CIM_DirectoryContainsFile
    {
        public ManagementObject ManagementObject { get; set; }
        public string GroupComponent
        {
            get
            {
                // Reading yields null both when the value is unset and when it is not a string.
                return this.ManagementObject["GroupComponent"] as string;
            }
            set
            {
                // Assignment edits the wrapped object in memory only; no Put follows.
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
        public CIM_DirectoryContainsFile(ManagementObject obj)
        {
            // No null check is made, so the properties throw a NullReferenceException if obj was
            // null.
            this.ManagementObject = obj;
        }
        public static IList<CIM_DirectoryContainsFile> GetInstances(string computerName = ".", string filter = "", Int32 connectTimeout = 20)
        {
            IList<CIM_DirectoryContainsFile> CIM_DirectoryContainsFileList = new List<CIM_DirectoryContainsFile>();
            ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // The connection is opened before the query is built, so a failed connection throws
            // before any query runs.
            managementScope.Connect();
            string queryString = @"select * from CIM_DirectoryContainsFile";
            if (!string.IsNullOrEmpty(filter))
            {
                // For a filter X the final text is "select * from CIM_DirectoryContainsFile where
                // X".
                queryString += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher query = new ManagementObjectSearcher(managementScope, objectQuery);
            // This value is in minutes: 20 becomes 00:20:00.
            query.Options.Timeout = new TimeSpan(0,connectTimeout, 0);
            ManagementObjectCollection list = query.Get();
            foreach (ManagementObject item in list)
            {
                CIM_DirectoryContainsFileList.Add(new CIM_DirectoryContainsFile(item));
            }
            // No matches give an empty list.
            return CIM_DirectoryContainsFileList;
        }
    }
}
