using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi {
    /// <summary>
    /// Retrieves AspNetRoleManagerIsUserInRole instances from root\WMI and wraps each
    /// ManagementObject. The wrapper exposes ConnID, ContextId, Flags and Level, along with the
    /// string values provider, Role, Status and User. GetInstances connects to the target machine's
    /// namespace, queries the class with an optional where clause, and returns the wrappers in the
    /// order the searcher yields them. Reads and writes go straight to the wrapped object.
    /// </summary>
    public class AspNetRoleManagerIsUserInRole {
        public ManagementObject ManagementObject { get; set; }
        public ulong? ConnID { get{ return ManagementObject["ConnID"] as ulong?; } set { ManagementObject["ConnID"] = value; } }
        public object ContextId { get{ return ManagementObject["ContextId"]; } set { ManagementObject["ContextId"] = value; } }
        public uint? Flags { get{ return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }
        public uint? Level { get{ return ManagementObject["Level"] as uint?; } set { ManagementObject["Level"] = value; } }
        public string provider { get{ return ManagementObject["provider"] as string; } set { ManagementObject["provider"] = value; } }
        /// <summary>
        /// Role, Status and User read as null when absent or not strings. Status is read as a
        /// string, not a number.
        /// </summary>
        public string Role { get{ return ManagementObject["Role"] as string; } set { ManagementObject["Role"] = value; } }
        public string Status { get{ return ManagementObject["Status"] as string; } set { ManagementObject["Status"] = value; } }
        public string User { get{ return ManagementObject["User"] as string; } set { ManagementObject["User"] = value; } }
        public AspNetRoleManagerIsUserInRole(ManagementObject obj) {
            ManagementObject = obj;
        }
        /// <summary>
        /// computerName "." means the local machine. A null or empty filter returns every instance.
        /// </summary>
        public static IList<AspNetRoleManagerIsUserInRole> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var list = new List<AspNetRoleManagerIsUserInRole>();
            var mgmtScope = new ManagementScope($@"\\{computerName}\Root\WMI");
            mgmtScope.Connect();
            var query = "select * from AspNetRoleManagerIsUserInRole";
            if (!string.IsNullOrEmpty(filter)) {
                // Filter text is inserted without escaping. For example, "User = 'x'" gives
                // "select * from AspNetRoleManagerIsUserInRole where User = 'x'".
                query += " where " + filter;
            }
            var objectQuery = new ObjectQuery(query);
            var mgmtSearch = new ManagementObjectSearcher(mgmtScope, objectQuery);
            // This limits only the search, in minutes, not the earlier Connect call.
            mgmtSearch.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in mgmtSearch.Get()) {
                list.Add(new AspNetRoleManagerIsUserInRole(obj));
            }
            return list;
        }
    }
}
