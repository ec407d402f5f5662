namespace MelvoTro.root.wmi {
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// WDiagCoreCtlGuid WMI-class data accessor.
    /// </summary>
    public class WDiagCoreCtlGuid {
        /// <summary>
        /// Any ManagementObject member accessor.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// WDiagCoreCtlGuid base constructor.
        /// </summary>
        /// <param name="obj">ManagementObject object.</param>
        public WDiagCoreCtlGuid(ManagementObject obj) {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Enumerate instances of WDiagCoreCtlGuid class.
        /// </summary>
        /// <param name="computerName">Computer name.</param>
        /// <param name="filter">WMI filter.</param>
        /// <param name="connectTimeout">WMI query timeout in minutes.</param>
        /// <returns>List of WDiagCoreCtlGuid objects.</returns>
        public static IList<WDiagCoreCtlGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<WDiagCoreCtlGuid> result = new List<WDiagCoreCtlGuid>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryString = "select * from WDiagCoreCtlGuid";
            if (!string.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get()) {
                result.Add(new WDiagCoreCtlGuid(obj));
            } return result;
        }

        /// <summary>
        /// Member Flags value.
        /// </summary>
        public uint? Flags {
            get { return this.ManagementObject["Flags"] as uint?; }
            set { this.ManagementObject["Flags"] = value; }
        }
    }
}
