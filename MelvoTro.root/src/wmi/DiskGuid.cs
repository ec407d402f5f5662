/*
 * Wraps DiskGuid instances from the Root\WMI namespace and exposes their Flags and Level values as
 * nullable unsigned integers, which are read from and written to the held ManagementObject.
 * GetInstances connects, runs one select query and wraps each result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// DiskGuid
    /// </summary>
    public class DiskGuid
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? Flags
        {
            // The as cast yields null both when the value is missing and when it is stored as a
            // type other than uint.
            get { return this.ManagementObject["Flags"] as uint?; }
            // Only the in-memory object changes, because this class never calls Put. WMI keeps the
            // old value unless the caller commits it.
            set { this.ManagementObject["Flags"] = value; }
        }

        public uint? Level
        {
            get { return this.ManagementObject["Level"] as uint?; }
            set { this.ManagementObject["Level"] = value; }
        }

        public DiskGuid(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of DiskGuid
        /// </summary>
        public static IList<DiskGuid> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<DiskGuid>();
        
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
        
            string queryText = "select * from DiskGuid";
            if (!String.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new DiskGuid(obj));
            }
            return list;
        }
    }
}
