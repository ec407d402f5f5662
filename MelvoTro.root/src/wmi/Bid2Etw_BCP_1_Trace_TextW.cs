/*
 * Fetches Bid2Etw_BCP_1_Trace_TextW objects from Root\WMI on a chosen machine and exposes ModID
 * and msgStr on each. Every property call goes through the wrapped ManagementObject, so the
 * constructor's argument has to be present before any property is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class Bid2Etw_BCP_1_Trace_TextW
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Setting ModID changes only the wrapped object; nothing in this class sends the change
        /// back to WMI.
        /// </summary>
        public uint? ModID{ get{ return ManagementObject["ModID"] as uint?; } set{ ManagementObject["ModID"] = value; } }
        public object msgStr{ get{ return ManagementObject["msgStr"]; } set{ ManagementObject["msgStr"] = value; } }

        public Bid2Etw_BCP_1_Trace_TextW(ManagementObject obj)
        {
            ManagementObject = obj;
        } 
        public static IList<Bid2Etw_BCP_1_Trace_TextW> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Bid2Etw_BCP_1_Trace_TextW>();

            var ManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            ManagementScope.Connect();

            var queryString = "select * from Bid2Etw_BCP_1_Trace_TextW";

            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim: "ModID = 5" gives "select * from
                // Bid2Etw_BCP_1_Trace_TextW where ModID = 5".
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(ManagementScope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new Bid2Etw_BCP_1_Trace_TextW(obj));
            }

            return result;
        }
    }
}
