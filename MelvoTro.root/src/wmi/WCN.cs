/*
 * Wraps WCN instances from Root\WMI, exposing their Flags and Level values as nullable uints that
 * are read from and written to the held ManagementObject. GetInstances connects, runs a select
 * with an optional where clause and wraps each result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// WCN
    /// </summary>
    public class WCN
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? Flags
        {
            get { return this.ManagementObject["Flags"] as uint?; }
            set { this.ManagementObject["Flags"] = value; }
        }

        public uint? Level
        {
            // Null when Level is empty or not stored as a uint.
            get { return this.ManagementObject["Level"] as uint?; }
            // This is a local change only. WMI keeps the old value unless Put is called on the
            // ManagementObject.
            set { this.ManagementObject["Level"] = value; }
        }

        public WCN(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of WCN
        /// </summary>
        public static IList<WCN> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<WCN>();
        
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
        
            string queryText = "select * from WCN";
            if (!String.IsNullOrEmpty(filter))
            {
                // For example, the filter "Level = 4" yields "select * from WCN where Level = 4".
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new WCN(obj));
            }
            return list;
        }
    }
}
