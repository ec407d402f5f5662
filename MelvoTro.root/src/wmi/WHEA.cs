/*
 * Exposes no typed properties: each WHEA instance only carries the raw ManagementObject returned
 * by GetInstances, so callers read its values through that object's indexer.
 */
namespace MelvoTro.root.wmi {
    public class WHEA {
        public System.Management.ManagementObject ManagementObject { get; set; }


        public WHEA(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }


        /// <summary>
        /// computerName "." is the local machine; a non-empty filter is appended after where, and
        /// connectTimeout is in minutes.
        /// </summary>
        public static System.Collections.Generic.IList<WHEA> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<WHEA> ret = new System.Collections.Generic.List<WHEA>();
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            managementScope.Connect();
            string queryString = "select * from WHEA";
            if(!System.String.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);
            System.Management.ManagementObjectSearcher mos = new System.Management.ManagementObjectSearcher(managementScope, objectQuery);
            mos.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // Each result is wrapped in query order; no results gives an empty list.
            foreach(System.Management.ManagementObject obj in mos.Get()) {
                ret.Add(new WHEA(obj));
            }

            return ret;
        }
    }
}
