/*
 * Reads HvPpmPerfCheckStart instances from Root\WMI on the named machine and exposes PerfCheckTime
 * as a nullable ulong. GetInstances handles the connection, the query text with its optional
 * condition, and the search timeout, then returns one wrapper for each object found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvPpmPerfCheckStart
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// A null from this getter can mean the value is absent or is held as a type other than
        /// ulong.
        /// </summary>
        public ulong? PerfCheckTime{ get{ return ManagementObject["PerfCheckTime"] as ulong?; } set{ ManagementObject["PerfCheckTime"] = value; } }

        public HvPpmPerfCheckStart(ManagementObject obj)
        {
            ManagementObject = obj;
        } 
        public static IList<HvPpmPerfCheckStart> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<HvPpmPerfCheckStart>();

            var ManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            ManagementScope.Connect();

            var queryString = "select * from HvPpmPerfCheckStart";

            if (!string.IsNullOrEmpty(filter))
            {
                // A condition such as "PerfCheckTime > 0" turns the query into "select * from
                // HvPpmPerfCheckStart where PerfCheckTime > 0".
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(ManagementScope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new HvPpmPerfCheckStart(obj));
            }

            return result;
        }
    }
}
