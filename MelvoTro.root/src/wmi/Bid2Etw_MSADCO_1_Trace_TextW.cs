/*
 * Wraps Bid2Etw_MSADCO_1_Trace_TextW instances from Root\WMI, exposing ModID as a nullable uint
 * and msgStr as an untyped value. GetInstances fetches them with an optional where clause, and
 * each wrapper then reads and writes properties on the ManagementObject it was built with.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// Bid2Etw_MSADCO_1_Trace_TextW
    /// </summary>
    public class Bid2Etw_MSADCO_1_Trace_TextW
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? ModID
        {
            // Returns null when ModID is empty or stored as a type other than uint, since the as
            // cast does not convert.
            get { return this.ManagementObject["ModID"] as uint?; }
            set { this.ManagementObject["ModID"] = value; }
        }

        public object msgStr
        {
            // The value is returned exactly as WMI supplies it, without any cast, so callers must
            // check its runtime type.
            get { return this.ManagementObject["msgStr"]; }
            set { this.ManagementObject["msgStr"] = value; }
        }

        public Bid2Etw_MSADCO_1_Trace_TextW(ManagementObject obj)
        {
            // No null check is made, so a null object makes every property access throw
            // NullReferenceException.
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of Bid2Etw_MSADCO_1_Trace_TextW
        /// </summary>
        public static IList<Bid2Etw_MSADCO_1_Trace_TextW> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<Bid2Etw_MSADCO_1_Trace_TextW>();
        
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
        
            string queryText = "select * from Bid2Etw_MSADCO_1_Trace_TextW";
            if (!String.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new Bid2Etw_MSADCO_1_Trace_TextW(obj));
            }
            return list;
        }
    }
}
