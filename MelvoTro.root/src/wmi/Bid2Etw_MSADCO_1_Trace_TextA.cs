/*
 * Reads and writes ModID and msgStr on Bid2Etw_MSADCO_1_Trace_TextA instances that GetInstances
 * collects from Root\WMI. Each result's ManagementObject is kept for later property access.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// Bid2Etw_MSADCO_1_Trace_TextA
    /// </summary>
    public class Bid2Etw_MSADCO_1_Trace_TextA
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? ModID
        {
            get { return this.ManagementObject["ModID"] as uint?; }
            // Assigning sets the property on the local ManagementObject only, and nothing here
            // calls Put to store it in WMI.
            set { this.ManagementObject["ModID"] = value; }
        }

        public object msgStr
        {
            get { return this.ManagementObject["msgStr"]; }
            // msgStr is typed object, so both the getter and the setter pass values through
            // without conversion.
            set { this.ManagementObject["msgStr"] = value; }
        }

        public Bid2Etw_MSADCO_1_Trace_TextA(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of Bid2Etw_MSADCO_1_Trace_TextA
        /// </summary>
        public static IList<Bid2Etw_MSADCO_1_Trace_TextA> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<Bid2Etw_MSADCO_1_Trace_TextA>();
        
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
        
            string queryText = "select * from Bid2Etw_MSADCO_1_Trace_TextA";
            // A null or empty filter leaves the plain select. Otherwise the text is appended
            // unchanged after " where ", so it must be valid WQL. For example, "ModID = 3" gives
            // "select * from Bid2Etw_MSADCO_1_Trace_TextA where ModID = 3".
            if (!String.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new Bid2Etw_MSADCO_1_Trace_TextA(obj));
            }
            return list;
        }
    }
}
