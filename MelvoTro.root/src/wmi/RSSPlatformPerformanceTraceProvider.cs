namespace MelvoTro.root.wmi {
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// RSSPlatformPerformanceTraceProvider WMI-class data accessor.
    /// </summary>
    public class RSSPlatformPerformanceTraceProvider {
        /// <summary>
        /// Any ManagementObject member accessor.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// RSSPlatformPerformanceTraceProvider base constructor.
        /// </summary>
        /// <param name="obj">ManagementObject object.</param>
        public RSSPlatformPerformanceTraceProvider(ManagementObject obj) {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Enumerate instances of RSSPlatformPerformanceTraceProvider class.
        /// </summary>
        /// <param name="computerName">Computer name.</param>
        /// <param name="filter">WMI filter.</param>
        /// <param name="connectTimeout">WMI query timeout in minutes.</param>
        /// <returns>List of RSSPlatformPerformanceTraceProvider objects.</returns>
        public static IList<RSSPlatformPerformanceTraceProvider> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<RSSPlatformPerformanceTraceProvider> result = new List<RSSPlatformPerformanceTraceProvider>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryString = "select * from RSSPlatformPerformanceTraceProvider";
            if (!string.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get()) {
                result.Add(new RSSPlatformPerformanceTraceProvider(obj));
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
