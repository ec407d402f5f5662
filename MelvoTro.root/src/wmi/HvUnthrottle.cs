/*
 * Fetches HvUnthrottle instances from Root\WMI and exposes PartitionId and PhysicalVector as
 * nullable ulongs. GetInstances connects, queries with an optional where clause under a timeout,
 * and wraps each object. Both properties read and write the same wrapped ManagementObject, so they
 * always reflect its current values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvUnthrottle
    {
        public ManagementObject ManagementObject { get; set; }

        public ulong? PartitionId{ get{ return ManagementObject["PartitionId"] as ulong?; } set{ ManagementObject["PartitionId"] = value; } }
        /// <summary>
        /// Assigning PhysicalVector updates only the wrapped object in memory.
        /// </summary>
        public ulong? PhysicalVector{ get{ return ManagementObject["PhysicalVector"] as ulong?; } set{ ManagementObject["PhysicalVector"] = value; } }

        public HvUnthrottle(ManagementObject obj)
        {
            ManagementObject = obj;
        } 
        public static IList<HvUnthrottle> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<HvUnthrottle>();

            var ManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // A remote computerName such as "host1" gives the path \\host1\Root\WMI.
            ManagementScope.Connect();

            var queryString = "select * from HvUnthrottle";

            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(ManagementScope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new HvUnthrottle(obj));
            }

            return result;
        }
    }
}
