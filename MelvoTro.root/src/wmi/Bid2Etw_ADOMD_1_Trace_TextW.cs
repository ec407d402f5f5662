namespace MelvoTro.root.wmi {
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// Bid2Etw_ADOMD_1_Trace_TextW WMI-class data accessor.
    /// </summary>
    public class Bid2Etw_ADOMD_1_Trace_TextW {
        /// <summary>
        /// Any ManagementObject member accessor.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Bid2Etw_ADOMD_1_Trace_TextW base constructor.
        /// </summary>
        /// <param name="obj">ManagementObject object.</param>
        public Bid2Etw_ADOMD_1_Trace_TextW(ManagementObject obj) {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Enumerate instances of Bid2Etw_ADOMD_1_Trace_TextW class.
        /// </summary>
        /// <param name="computerName">Computer name.</param>
        /// <param name="filter">WMI filter.</param>
        /// <param name="connectTimeout">WMI query timeout in minutes.</param>
        /// <returns>List of Bid2Etw_ADOMD_1_Trace_TextW objects.</returns>
        public static IList<Bid2Etw_ADOMD_1_Trace_TextW> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<Bid2Etw_ADOMD_1_Trace_TextW> result = new List<Bid2Etw_ADOMD_1_Trace_TextW>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryString = "select * from Bid2Etw_ADOMD_1_Trace_TextW";
            if (!string.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get()) {
                result.Add(new Bid2Etw_ADOMD_1_Trace_TextW(obj));
            } return result;
        }

        /// <summary>
        /// Member ModID value.
        /// </summary>
        public uint? ModID {
            get { return this.ManagementObject["ModID"] as uint?; }
            set { this.ManagementObject["ModID"] = value; }
        }

        /// <summary>
        /// Member msgStr value.
        /// </summary>
        public object msgStr {
            get { return this.ManagementObject["msgStr"]; }
            set { this.ManagementObject["msgStr"] = value; }
        }
    }
}
