namespace MelvoTro.root.wmi {
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// fdpHostCtlGuid WMI-class data accessor.
    /// </summary>
    public class fdpHostCtlGuid {
        /// <summary>
        /// Any ManagementObject member accessor.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// fdpHostCtlGuid base constructor.
        /// </summary>
        /// <param name="obj">ManagementObject object.</param>
        public fdpHostCtlGuid(ManagementObject obj) {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Enumerate instances of fdpHostCtlGuid class.
        /// </summary>
        /// <param name="computerName">Computer name.</param>
        /// <param name="filter">WMI filter.</param>
        /// <param name="connectTimeout">WMI query timeout in minutes.</param>
        /// <returns>List of fdpHostCtlGuid objects.</returns>
        public static IList<fdpHostCtlGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<fdpHostCtlGuid> result = new List<fdpHostCtlGuid>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryString = "select * from fdpHostCtlGuid";
            if (!string.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query)) {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection collection = searcher.Get()) {
                    foreach (ManagementObject obj in collection) {
                        result.Add(new fdpHostCtlGuid(obj));
                    }
                }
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
