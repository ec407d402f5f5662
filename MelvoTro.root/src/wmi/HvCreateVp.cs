/*
 * Loads HvCreateVp instances from Root\WMI on the given machine and exposes HvStatus, PartitionId
 * and ThreadId as nullable 64-bit values. GetInstances runs the select-all query with an optional
 * where clause, and the properties read and write the wrapped ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvCreateVp
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Only a value boxed as ulong passes the as-cast; a value boxed as another integer type,
        /// such as uint, yields null.
        /// </summary>
        public ulong? HvStatus{ get{ return ManagementObject["HvStatus"] as ulong?; } set{ ManagementObject["HvStatus"] = value; } }
        public ulong? PartitionId{ get{ return ManagementObject["PartitionId"] as ulong?; } set{ ManagementObject["PartitionId"] = value; } }
        public ulong? ThreadId{ get{ return ManagementObject["ThreadId"] as ulong?; } set{ ManagementObject["ThreadId"] = value; } }

        public HvCreateVp(ManagementObject obj)
        {
            ManagementObject = obj;
        } 
        public static IList<HvCreateVp> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<HvCreateVp>();

            var ManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // The local variable shares its name with the ManagementScope type; the new expression
            // still resolves to the type, while Connect is called on the local instance.
            ManagementScope.Connect();

            var queryString = "select * from HvCreateVp";

            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(ManagementScope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                // Each wrapper takes the search result itself and makes no copy of it.
                result.Add(new HvCreateVp(obj));
            }

            return result;
        }
    }
}
