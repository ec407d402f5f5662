/*
 * Collects WFAPIGP instances from Root\WMI on the chosen machine and exposes their Flags value as
 * a nullable uint. GetInstances performs the connection, query and wrapping, and the property
 * reads and writes the wrapped ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class WFAPIGP
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Setting Flags changes only the in-memory wrapped object.
        /// </summary>
        public uint? Flags{ get{ return ManagementObject["Flags"] as uint?; } set{ ManagementObject["Flags"] = value; } }

        public WFAPIGP(ManagementObject obj)
        {
            ManagementObject = obj;
        } 
        public static IList<WFAPIGP> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<WFAPIGP>();

            var ManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            ManagementScope.Connect();

            var queryString = "select * from WFAPIGP";

            if (!string.IsNullOrEmpty(filter))
            {
                // A null or empty filter skips this branch, so every WFAPIGP instance is returned.
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(ManagementScope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new WFAPIGP(obj));
            }

            return result;
        }
    }
}
