namespace MelvoTro.root.wmi {
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// ClasspnpGuid WMI-class data accessor.
    /// </summary>
    public class ClasspnpGuid {
        /// <summary>
        /// Any ManagementObject member accessor.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// ClasspnpGuid base constructor.
        /// </summary>
        /// <param name="obj">ManagementObject object.</param>
        public ClasspnpGuid(ManagementObject obj) {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Enumerate instances of ClasspnpGuid class.
        /// </summary>
        /// <param name="computerName">Computer name.</param>
        /// <param name="filter">WMI filter.</param>
        /// <param name="connectTimeout">WMI query timeout in minutes.</param>
        /// <returns>List of ClasspnpGuid objects.</returns>
        public static IList<ClasspnpGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<ClasspnpGuid> result = new List<ClasspnpGuid>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryString = "select * from ClasspnpGuid";
            if (!string.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get()) {
                result.Add(new ClasspnpGuid(obj));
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
