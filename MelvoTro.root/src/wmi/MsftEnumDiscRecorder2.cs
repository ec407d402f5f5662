namespace MelvoTro.root.wmi {
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// MsftEnumDiscRecorder2 WMI-class data accessor.
    /// </summary>
    public class MsftEnumDiscRecorder2 {
        /// <summary>
        /// Any ManagementObject member accessor.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// MsftEnumDiscRecorder2 base constructor.
        /// </summary>
        /// <param name="obj">ManagementObject object.</param>
        public MsftEnumDiscRecorder2(ManagementObject obj) {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Enumerate instances of MsftEnumDiscRecorder2 class.
        /// </summary>
        /// <param name="computerName">Computer name.</param>
        /// <param name="filter">WMI filter.</param>
        /// <param name="connectTimeout">WMI query timeout in minutes.</param>
        /// <returns>List of MsftEnumDiscRecorder2 objects.</returns>
        public static IList<MsftEnumDiscRecorder2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<MsftEnumDiscRecorder2> result = new List<MsftEnumDiscRecorder2>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryString = "select * from MsftEnumDiscRecorder2";
            if (!string.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get()) {
                result.Add(new MsftEnumDiscRecorder2(obj));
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
