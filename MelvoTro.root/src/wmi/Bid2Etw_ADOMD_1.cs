namespace MelvoTro.root.wmi {
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// Bid2Etw_ADOMD_1 WMI-class data accessor.
    /// </summary>
    public class Bid2Etw_ADOMD_1 {
        /// <summary>
        /// Any ManagementObject member accessor.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Bid2Etw_ADOMD_1 base constructor.
        /// </summary>
        /// <param name="obj">ManagementObject object.</param>
        public Bid2Etw_ADOMD_1(ManagementObject obj) {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Enumerate instances of Bid2Etw_ADOMD_1 class.
        /// </summary>
        /// <param name="computerName">Computer name.</param>
        /// <param name="filter">WMI filter.</param>
        /// <param name="connectTimeout">WMI query timeout in minutes.</param>
        /// <returns>List of Bid2Etw_ADOMD_1 objects.</returns>
        public static IList<Bid2Etw_ADOMD_1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<Bid2Etw_ADOMD_1> result = new List<Bid2Etw_ADOMD_1>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryString = "select * from Bid2Etw_ADOMD_1";
            if (!string.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get()) {
                result.Add(new Bid2Etw_ADOMD_1(obj));
            } return result;
        }
    }
}
