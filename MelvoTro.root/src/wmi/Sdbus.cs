/*
 * Exposes Flags of Sdbus instances in Root\WMI as a nullable uint. GetInstances queries the class
 * on a chosen computer and wraps each returned ManagementObject for reading and writing.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// Sdbus
    /// </summary>
    public class Sdbus
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? Flags
        {
            // as uint? gives null for a missing or differently typed value.
            get { return this.ManagementObject["Flags"] as uint?; }
            // The value stays in the local object, because this class never calls Put.
            set { this.ManagementObject["Flags"] = value; }
        }

        public Sdbus(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of Sdbus
        /// </summary>
        public static IList<Sdbus> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<Sdbus>();
        
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connect throws an exception for an unreachable computer before any query runs.
            scope.Connect();
        
            string queryText = "select * from Sdbus";
            if (!String.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            // TimeSpan(0, connectTimeout, 0) counts minutes, so 5 gives the search five minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new Sdbus(obj));
            }
            return list;
        }
    }
}
