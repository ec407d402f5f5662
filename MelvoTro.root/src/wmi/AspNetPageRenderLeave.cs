/*
 * Wraps instances of the WMI class AspNetPageRenderLeave from Root\WMI as typed objects.
 * GetInstances runs the query against the chosen machine and wraps each ManagementObject. The
 * properties pass reads and writes through to that object's fields.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class AspNetPageRenderLeave
    {
        public ManagementObject ManagementObject { get; set; }

        public ulong? ConnID { get { return (ManagementObject["ConnID"] as ulong?); } set { ManagementObject["ConnID"] = value; } }

        /// <summary>
        /// ContextId has no cast, so callers get the raw value and must convert it themselves.
        /// </summary>
        public object ContextId { get { return ManagementObject["ContextId"]; } set { ManagementObject["ContextId"] = value; } }

        public uint? Flags { get { return (ManagementObject["Flags"] as uint?); } set { ManagementObject["Flags"] = value; } }

        public uint? Level { get { return (ManagementObject["Level"] as uint?); } set { ManagementObject["Level"] = value; } }

        public AspNetPageRenderLeave(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<AspNetPageRenderLeave> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // The list is created up front, so the method returns an empty list, not null, when
            // the query finds nothing.
            IList<AspNetPageRenderLeave> results = new List<AspNetPageRenderLeave>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            var query = "select * from AspNetPageRenderLeave";
            if (!string.IsNullOrEmpty(filter))
            {
                query += $" where {filter}";
            }
            ObjectQuery selectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, selectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject observer in searcher.Get())
            {
                // Results are collected eagerly, and the full list is built before the method
                // returns.
                results.Add(new AspNetPageRenderLeave(observer));
            }

            return results;
        }
    }
}
