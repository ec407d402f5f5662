/*
 * Collects DriverManagerTraceGuid instances from Root\WMI and presents their Flags and Level
 * values as nullable uints. GetInstances connects, queries with an optional condition and wraps
 * each result. Both properties delegate to the same wrapped ManagementObject, so a change made
 * through one wrapper is visible to anyone holding that object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class DriverManagerTraceGuid
    {
        public ManagementObject ManagementObject { get; set; }

        public uint? Flags{ get{ return ManagementObject["Flags"] as uint?; } set{ ManagementObject["Flags"] = value; } }
        /// <summary>
        /// Level follows the same rule as Flags: null means the value is missing or not a boxed
        /// uint.
        /// </summary>
        public uint? Level{ get{ return ManagementObject["Level"] as uint?; } set{ ManagementObject["Level"] = value; } }

        public DriverManagerTraceGuid(ManagementObject obj)
        {
            ManagementObject = obj;
        } 
        public static IList<DriverManagerTraceGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<DriverManagerTraceGuid>();

            var ManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            ManagementScope.Connect();

            var queryString = "select * from DriverManagerTraceGuid";

            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(ManagementScope, query);
            // The limit is measured in minutes, so passing 1 allows the search one minute.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new DriverManagerTraceGuid(obj));
            }

            return result;
        }
    }
}
