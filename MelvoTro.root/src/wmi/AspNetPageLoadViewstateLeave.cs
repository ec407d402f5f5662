using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi {
    /// <summary>
    /// Retrieves AspNetPageLoadViewstateLeave instances from root\WMI and exposes ConnID,
    /// ContextId, Flags and Level on each through a wrapped ManagementObject. GetInstances opens
    /// the scope, builds "select * from AspNetPageLoadViewstateLeave", adds " where " and the
    /// filter when one is given, and collects the results. Every property reads and writes that
    /// single wrapped object.
    /// </summary>
    public class AspNetPageLoadViewstateLeave {
        public ManagementObject ManagementObject { get; set; }
        public ulong? ConnID { get{ return ManagementObject["ConnID"] as ulong?; } set { ManagementObject["ConnID"] = value; } }
        /// <summary>
        /// No type conversion is applied; callers receive the raw boxed value.
        /// </summary>
        public object ContextId { get{ return ManagementObject["ContextId"]; } set { ManagementObject["ContextId"] = value; } }
        public uint? Flags { get{ return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }
        public uint? Level { get{ return ManagementObject["Level"] as uint?; } set { ManagementObject["Level"] = value; } }
        /// <summary>
        /// A null obj is accepted here but makes every property access fail later.
        /// </summary>
        public AspNetPageLoadViewstateLeave(ManagementObject obj) {
            ManagementObject = obj;
        }
        public static IList<AspNetPageLoadViewstateLeave> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var list = new List<AspNetPageLoadViewstateLeave>();
            var mgmtScope = new ManagementScope($@"\\{computerName}\Root\WMI");
            mgmtScope.Connect();
            var query = "select * from AspNetPageLoadViewstateLeave";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }
            var objectQuery = new ObjectQuery(query);
            var mgmtSearch = new ManagementObjectSearcher(mgmtScope, objectQuery);
            // The value is taken as minutes: TimeSpan(0, 20, 0) by default.
            mgmtSearch.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in mgmtSearch.Get()) {
                list.Add(new AspNetPageLoadViewstateLeave(obj));
            }
            return list;
        }
    }
}
