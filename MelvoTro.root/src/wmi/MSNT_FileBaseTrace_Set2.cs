namespace MelvoTro.root.wmi {
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// MSNT_FileBaseTrace_Set2 WMI-class data accessor.
    /// </summary>
    public class MSNT_FileBaseTrace_Set2 {
        /// <summary>
        /// Any ManagementObject member accessor.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// MSNT_FileBaseTrace_Set2 base constructor.
        /// </summary>
        /// <param name="obj">ManagementObject object.</param>
        public MSNT_FileBaseTrace_Set2(ManagementObject obj) {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Enumerate instances of MSNT_FileBaseTrace_Set2 class.
        /// </summary>
        /// <param name="computerName">Computer name.</param>
        /// <param name="filter">WMI filter.</param>
        /// <param name="connectTimeout">WMI query timeout in minutes.</param>
        /// <returns>List of MSNT_FileBaseTrace_Set2 objects.</returns>
        public static IList<MSNT_FileBaseTrace_Set2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<MSNT_FileBaseTrace_Set2> result = new List<MSNT_FileBaseTrace_Set2>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryString = "select * from MSNT_FileBaseTrace_Set2";
            if (!string.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get()) {
                result.Add(new MSNT_FileBaseTrace_Set2(obj));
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
