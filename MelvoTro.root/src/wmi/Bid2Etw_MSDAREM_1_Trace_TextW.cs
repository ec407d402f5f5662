/*
 * Reads and writes ModID and msgStr of Bid2Etw_MSDAREM_1_Trace_TextW instances, which GetInstances
 * collects from Root\WMI on a local or named computer. Every property goes through the
 * ManagementObject held by the wrapper.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// Bid2Etw_MSDAREM_1_Trace_TextW
    /// </summary>
    public class Bid2Etw_MSDAREM_1_Trace_TextW
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? ModID
        {
            // Gives null when ModID is missing or not boxed as a uint, rather than throwing.
            get { return this.ManagementObject["ModID"] as uint?; }
            set { this.ManagementObject["ModID"] = value; }
        }

        public object msgStr
        {
            get { return this.ManagementObject["msgStr"]; }
            // Any value may be assigned because the property is typed object. The wrapper passes
            // it straight to the ManagementObject indexer.
            set { this.ManagementObject["msgStr"] = value; }
        }

        public Bid2Etw_MSDAREM_1_Trace_TextW(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of Bid2Etw_MSDAREM_1_Trace_TextW
        /// </summary>
        public static IList<Bid2Etw_MSDAREM_1_Trace_TextW> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<Bid2Etw_MSDAREM_1_Trace_TextW>();
        
            // "." targets the local machine, and any other name builds a remote path such as
            // \\server\Root\WMI.
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
        
            string queryText = "select * from Bid2Etw_MSDAREM_1_Trace_TextW";
            if (!String.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new Bid2Etw_MSDAREM_1_Trace_TextW(obj));
            }
            // The method never returns null, because an empty query result returns an empty list.
            return list;
        }
    }
}
