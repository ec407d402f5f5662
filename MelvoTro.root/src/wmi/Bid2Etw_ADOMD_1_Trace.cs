namespace MelvoTro.root.wmi {
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// Bid2Etw_ADOMD_1_Trace WMI-class data accessor.
    /// </summary>
    public class Bid2Etw_ADOMD_1_Trace {
        /// <summary>
        /// Any ManagementObject member accessor.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Bid2Etw_ADOMD_1_Trace base constructor.
        /// </summary>
        /// <param name="obj">ManagementObject object.</param>
        public Bid2Etw_ADOMD_1_Trace(ManagementObject obj) {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Enumerate instances of Bid2Etw_ADOMD_1_Trace class.
        /// </summary>
        /// <param name="computerName">Computer name.</param>
        /// <param name="filter">WMI filter.</param>
        /// <param name="connectTimeout">WMI query timeout in minutes.</param>
        /// <returns>List of Bid2Etw_ADOMD_1_Trace objects.</returns>
        public static IList<Bid2Etw_ADOMD_1_Trace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<Bid2Etw_ADOMD_1_Trace> result = new List<Bid2Etw_ADOMD_1_Trace>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryString = "select * from Bid2Etw_ADOMD_1_Trace";
            if (!string.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get()) {
                result.Add(new Bid2Etw_ADOMD_1_Trace(obj));
            } return result;
        }
    }
}
