/*
 * Exposes instances of the WMI class AspNetWebEventDeliverStart from Root\WMI as typed objects.
 * GetInstances queries the class on a local or remote machine, with an optional where condition,
 * and wraps each returned ManagementObject. The properties map to its fields by name, and include
 * three string fields besides ConnID, ContextId, Flags and Level.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class AspNetWebEventDeliverStart
    {
        public ManagementObject ManagementObject { get; set; }

        public ulong? ConnID { get { return (ManagementObject["ConnID"] as ulong?); } set { ManagementObject["ConnID"] = value; } }

        public object ContextId { get { return ManagementObject["ContextId"]; } set { ManagementObject["ContextId"] = value; } }

        /// <summary>
        /// EventGroupName, ProviderName and RuleName are all read with as string, and each comes
        /// back null for a null field.
        /// </summary>
        public string EventGroupName { get { return (ManagementObject["EventGroupName"] as string); } set { ManagementObject["EventGroupName"] = value; } }

        public uint? Flags { get { return (ManagementObject["Flags"] as uint?); } set { ManagementObject["Flags"] = value; } }

        public uint? Level { get { return (ManagementObject["Level"] as uint?); } set { ManagementObject["Level"] = value; } }

        public string ProviderName { get { return (ManagementObject["ProviderName"] as string); } set { ManagementObject["ProviderName"] = value; } }

        /// <summary>
        /// Setting a value here changes only the wrapped object's field; this class never calls
        /// Put.
        /// </summary>
        public string RuleName { get { return (ManagementObject["RuleName"] as string); } set { ManagementObject["RuleName"] = value; } }

        public AspNetWebEventDeliverStart(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<AspNetWebEventDeliverStart> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<AspNetWebEventDeliverStart> results = new List<AspNetWebEventDeliverStart>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            var query = "select * from AspNetWebEventDeliverStart";
            if (!string.IsNullOrEmpty(filter))
            {
                // A filter such as "RuleName = 'r1'" becomes "select * from
                // AspNetWebEventDeliverStart where RuleName = 'r1'".
                query += $" where {filter}";
            }
            ObjectQuery selectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, selectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject observer in searcher.Get())
            {
                results.Add(new AspNetWebEventDeliverStart(observer));
            }

            return results;
        }
    }
}
