namespace MelvoTro.root.wmi {
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// MsftDiscFormat2Tao WMI-class data accessor.
    /// </summary>
    public class MsftDiscFormat2Tao {
        /// <summary>
        /// Any ManagementObject member accessor.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// MsftDiscFormat2Tao base constructor.
        /// </summary>
        /// <param name="obj">ManagementObject object.</param>
        public MsftDiscFormat2Tao(ManagementObject obj) {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Enumerate instances of MsftDiscFormat2Tao class.
        /// </summary>
        /// <param name="computerName">Computer name.</param>
        /// <param name="filter">WMI filter.</param>
        /// <param name="connectTimeout">WMI query timeout in minutes.</param>
        /// <returns>List of MsftDiscFormat2Tao objects.</returns>
        public static IList<MsftDiscFormat2Tao> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<MsftDiscFormat2Tao> result = new List<MsftDiscFormat2Tao>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryString = "select * from MsftDiscFormat2Tao";
            if (!string.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get()) {
                result.Add(new MsftDiscFormat2Tao(obj));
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
