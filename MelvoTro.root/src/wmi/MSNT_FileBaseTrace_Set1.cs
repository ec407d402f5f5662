/*
 * Exposes Flags on MSNT_FileBaseTrace_Set1 instances in Root\WMI as a nullable uint. GetInstances
 * connects to the named computer, queries with an optional filter and a timeout in minutes, and
 * wraps each result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// MSNT_FileBaseTrace_Set1
    /// </summary>
    public class MSNT_FileBaseTrace_Set1
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? Flags
        {
            // Returns null rather than throwing if Flags is absent or has another type.
            get { return this.ManagementObject["Flags"] as uint?; }
            set { this.ManagementObject["Flags"] = value; }
        }

        /// <summary>
        /// The given object is kept as is, so a null one makes Flags throw on first access.
        /// </summary>
        public MSNT_FileBaseTrace_Set1(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of MSNT_FileBaseTrace_Set1
        /// </summary>
        public static IList<MSNT_FileBaseTrace_Set1> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<MSNT_FileBaseTrace_Set1>();
        
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
        
            string queryText = "select * from MSNT_FileBaseTrace_Set1";
            if (!String.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            // The default of 20 becomes a 20-minute search timeout, and Connect above is not
            // covered by it.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new MSNT_FileBaseTrace_Set1(obj));
            }
            return list;
        }
    }
}
