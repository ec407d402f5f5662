/*
 * Queries the AspNetModuleDiagCriticalEvent class in root\WMI and wraps each result so its
 * ContextId, Flags, Level, TraceWriteMsg and Uri values can be read as typed properties.
 * GetInstances connects first, then searches with a select-all query plus an optional where
 * clause. The wrapped objects share nothing with each other beyond the scope that produced them.
 */
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi {
    public class AspNetModuleDiagCriticalEvent {
        public ManagementObject ManagementObject { get; set; }
        public object ContextId { get{ return ManagementObject["ContextId"]; } set { ManagementObject["ContextId"] = value; } }
        public uint? Flags { get{ return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }
        public uint? Level { get{ return ManagementObject["Level"] as uint?; } set { ManagementObject["Level"] = value; } }
        /// <summary>
        /// The string properties use "as string", so a missing or non-string value reads as null.
        /// </summary>
        public string TraceWriteMsg { get{ return ManagementObject["TraceWriteMsg"] as string; } set { ManagementObject["TraceWriteMsg"] = value; } }
        public string Uri { get{ return ManagementObject["Uri"] as string; } set { ManagementObject["Uri"] = value; } }
        public AspNetModuleDiagCriticalEvent(ManagementObject obj) {
            ManagementObject = obj;
        }
        public static IList<AspNetModuleDiagCriticalEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var list = new List<AspNetModuleDiagCriticalEvent>();
            var mgmtScope = new ManagementScope($@"\\{computerName}\Root\WMI");
            mgmtScope.Connect();
            var query = "select * from AspNetModuleDiagCriticalEvent";
            if (!string.IsNullOrEmpty(filter)) {
                // The filter is appended verbatim, so it must be valid WQL. For example, "Level =
                // 1" gives "select * from AspNetModuleDiagCriticalEvent where Level = 1".
                query += " where " + filter;
            }
            var objectQuery = new ObjectQuery(query);
            var mgmtSearch = new ManagementObjectSearcher(mgmtScope, objectQuery);
            // connectTimeout is read as minutes: a value of 5 becomes TimeSpan(0, 5, 0), a
            // five-minute search limit.
            mgmtSearch.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in mgmtSearch.Get()) {
                list.Add(new AspNetModuleDiagCriticalEvent(obj));
            }
            return list;
        }
    }
}
