/*
 * Reads and writes Flags on FileTrace instances from Root\WMI as a nullable uint. GetInstances
 * builds one wrapper per result of the query it runs on the chosen computer.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// FileTrace
    /// </summary>
    public class FileTrace
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? Flags
        {
            get { return this.ManagementObject["Flags"] as uint?; }
            // The value is set on the in-memory ManagementObject only, and no Put is issued here.
            set { this.ManagementObject["Flags"] = value; }
        }

        public FileTrace(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of FileTrace
        /// </summary>
        public static IList<FileTrace> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<FileTrace>();
        
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
        
            string queryText = "select * from FileTrace";
            if (!String.IsNullOrEmpty(filter))
            {
                // The filter is appended unchanged after " where ", and a null or empty one
                // selects all FileTrace instances.
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new FileTrace(obj));
            }
            // Returns an empty list, not null, when nothing matches.
            return list;
        }
    }
}
