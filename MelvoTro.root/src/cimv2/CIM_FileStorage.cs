/*
 * Wraps a CIM_FileStorage object from root\cimv2, passing reads and writes of its two component
 * properties straight through. GetInstances connects to the named machine, with "." meaning the
 * local one. It then runs a select with an optional where clause and wraps each returned object.
 */
using System;
using System.Collections.Generic;
using System.Management;


namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// CIM_FileStorage
    /// </summary>
    public class CIM_FileStorage
    {
        public ManagementObject ManagementObject { get; set; }
        public string GroupComponent
        {
            get
            {
                // The as cast yields null for a missing or non-string value.
                return this.ManagementObject["GroupComponent"] as string;
            }
            set
            {
                // The change stays in the wrapped object in memory; nothing here writes it back.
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
        public CIM_FileStorage(ManagementObject obj)
        {
            // The reference is kept as passed, so a null obj makes later property access throw.
            this.ManagementObject = obj;
        }
        public static IList<CIM_FileStorage> GetInstances(string computerName = ".", string filter = "", Int32 connectTimeout = 20)
        {
            IList<CIM_FileStorage> CIM_FileStorageList = new List<CIM_FileStorage>();
            ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            string queryString = @"select * from CIM_FileStorage";
            // An empty or null filter skips the where clause altogether.
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher query = new ManagementObjectSearcher(managementScope, objectQuery);
            // new TimeSpan(0, 20, 0) for the default is twenty minutes, because the second
            // argument counts minutes.
            query.Options.Timeout = new TimeSpan(0,connectTimeout, 0);
            ManagementObjectCollection list = query.Get();
            foreach (ManagementObject item in list)
            {
                CIM_FileStorageList.Add(new CIM_FileStorage(item));
            }
            // The result is an empty list when nothing matches.
            return CIM_FileStorageList;
        }
    }
}
