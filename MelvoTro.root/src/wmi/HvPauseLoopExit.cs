/*
 * Gathers HvPauseLoopExit instances from the Root\WMI namespace of a local or remote machine and
 * exposes each one's GuestRip as a nullable ulong. GetInstances connects, runs the optional
 * filtered query and wraps each result in search order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvPauseLoopExit
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The getter returns null when the entry is empty or is not stored as a ulong.
        /// </summary>
        public ulong? GuestRip{ get{ return ManagementObject["GuestRip"] as ulong?; } set{ ManagementObject["GuestRip"] = value; } }

        public HvPauseLoopExit(ManagementObject obj)
        {
            ManagementObject = obj;
        } 
        public static IList<HvPauseLoopExit> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<HvPauseLoopExit>();

            var ManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            ManagementScope.Connect();

            var queryString = "select * from HvPauseLoopExit";

            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(ManagementScope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Each item is cast to ManagementObject by the foreach, since the search yields base
            // objects.
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new HvPauseLoopExit(obj));
            }

            return result;
        }
    }
}
