/*
 * Wraps WMI instances of ReflectorTraceGuid from Root\WMI, exposing Flags and Level as nullable
 * uint values. Each reads null when the value is missing or not a uint, and setters change only
 * the in-memory object. GetInstances connects, runs an optionally filtered select on the class and
 * wraps each result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // ReflectorTraceGuidEventTypeGuid
    public class ReflectorTraceGuid
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }

        // Flags {enable, 179B78FB-D349-40EC-9BDE-0A54449A06CC, 0x1ff , GTGUID}
        public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }

        // Level {enable, 179B78FB-D349-40EC-9BDE-0A54449A06CC, 0x1ff , GTGUID}
        public uint? Level { get { return ManagementObject["Level"] as uint?; } set { ManagementObject["Level"] = value; } }


        public ReflectorTraceGuid(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // getting all ReflectorTraceGuid instances
        public static IList<ReflectorTraceGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<ReflectorTraceGuid> list = new List<ReflectorTraceGuid>();

            // The path is built by plain concatenation, so "." gives \\.\Root\WMI for the local
            // machine.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string queryText = "select * from ReflectorTraceGuid";
            if (!(string.IsNullOrEmpty(filter))){
                // A filter like "Level = 5" yields "select * from ReflectorTraceGuid where Level =
                // 5".
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                list.Add(new ReflectorTraceGuid(mgmtObj));
            }

            // The list is empty, not null, when nothing matched.
            return list;
        }

    }
}
