/*
 * Exposes ModID as a nullable uint and msgStr as an untyped value on Bid2Etw_MSDAREM_1_Trace_TextA
 * instances in Root\WMI. GetInstances connects to the given computer, runs the select with any
 * filter and wraps each result so its properties can be read and written.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// Bid2Etw_MSDAREM_1_Trace_TextA
    /// </summary>
    public class Bid2Etw_MSDAREM_1_Trace_TextA
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? ModID
        {
            // The as cast returns null for an empty ModID or one stored as another type.
            get { return this.ManagementObject["ModID"] as uint?; }
            set { this.ManagementObject["ModID"] = value; }
        }

        public object msgStr
        {
            // msgStr is returned as WMI gives it, with no string conversion.
            get { return this.ManagementObject["msgStr"]; }
            // Only the local ManagementObject changes until a caller calls Put.
            set { this.ManagementObject["msgStr"] = value; }
        }

        public Bid2Etw_MSDAREM_1_Trace_TextA(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of Bid2Etw_MSDAREM_1_Trace_TextA
        /// </summary>
        public static IList<Bid2Etw_MSDAREM_1_Trace_TextA> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<Bid2Etw_MSDAREM_1_Trace_TextA>();
        
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
        
            string queryText = "select * from Bid2Etw_MSDAREM_1_Trace_TextA";
            if (!String.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            // connectTimeout is read as minutes and bounds only the query.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new Bid2Etw_MSDAREM_1_Trace_TextA(obj));
            }
            return list;
        }
    }
}
