namespace MelvoTro.root.wmi {
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// WdfCoreTraceGuid WMI-class data accessor.
    /// </summary>
    public class WdfCoreTraceGuid {
        /// <summary>
        /// Any ManagementObject member accessor.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// WdfCoreTraceGuid base constructor.
        /// </summary>
        /// <param name="obj">ManagementObject object.</param>
        public WdfCoreTraceGuid(ManagementObject obj) {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Enumerate instances of WdfCoreTraceGuid class.
        /// </summary>
        /// <param name="computerName">Computer name.</param>
        /// <param name="filter">WMI filter.</param>
        /// <param name="connectTimeout">WMI query timeout in minutes.</param>
        /// <returns>List of WdfCoreTraceGuid objects.</returns>
        public static IList<WdfCoreTraceGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<WdfCoreTraceGuid> result = new List<WdfCoreTraceGuid>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryString = "select * from WdfCoreTraceGuid";
            if (!string.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get()) {
                result.Add(new WdfCoreTraceGuid(obj));
            } return result;
        }

        /// <summary>
        /// Member Flags value.
        /// </summary>
        public uint? Flags {
            get { return this.ManagementObject["Flags"] as uint?; }
            set { this.ManagementObject["Flags"] = value; }
        }

        /// <summary>
        /// Member Level value.
        /// </summary>
        public uint? Level {
            get { return this.ManagementObject["Level"] as uint?; }
            set { this.ManagementObject["Level"] = value; }
        }
    }
}
