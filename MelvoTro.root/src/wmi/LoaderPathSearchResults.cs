namespace MelvoTro.root.wmi {
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// LoaderPathSearchResults WMI-class data accessor.
    /// </summary>
    public class LoaderPathSearchResults {
        /// <summary>
        /// Any ManagementObject member accessor.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// LoaderPathSearchResults base constructor.
        /// </summary>
        /// <param name="obj">ManagementObject object.</param>
        public LoaderPathSearchResults(ManagementObject obj) {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Enumerate instances of LoaderPathSearchResults class.
        /// </summary>
        /// <param name="computerName">Computer name.</param>
        /// <param name="filter">WMI filter.</param>
        /// <param name="connectTimeout">WMI query timeout in minutes.</param>
        /// <returns>List of LoaderPathSearchResults objects.</returns>
        public static IList<LoaderPathSearchResults> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<LoaderPathSearchResults> result = new List<LoaderPathSearchResults>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryString = "select * from LoaderPathSearchResults";
            if (!string.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get()) {
                result.Add(new LoaderPathSearchResults(obj));
            } return result;
        }

        /// <summary>
        /// Member AppDir value.
        /// </summary>
        public string AppDir {
            get { return this.ManagementObject["AppDir"] as string; }
            set { this.ManagementObject["AppDir"] = value; }
        }

        /// <summary>
        /// Member Cwd value.
        /// </summary>
        public string Cwd {
            get { return this.ManagementObject["Cwd"] as string; }
            set { this.ManagementObject["Cwd"] = value; }
        }

        /// <summary>
        /// Member DllDir value.
        /// </summary>
        public string DllDir {
            get { return this.ManagementObject["DllDir"] as string; }
            set { this.ManagementObject["DllDir"] = value; }
        }

        /// <summary>
        /// Member DllLoadDir value.
        /// </summary>
        public string DllLoadDir {
            get { return this.ManagementObject["DllLoadDir"] as string; }
            set { this.ManagementObject["DllLoadDir"] = value; }
        }

        /// <summary>
        /// Member Flags value.
        /// </summary>
        public uint? Flags {
            get { return this.ManagementObject["Flags"] as uint?; }
            set { this.ManagementObject["Flags"] = value; }
        }

        /// <summary>
        /// Member SearchInfo value.
        /// </summary>
        public uint? SearchInfo {
            get { return this.ManagementObject["SearchInfo"] as uint?; }
            set { this.ManagementObject["SearchInfo"] = value; }
        }
    }
}
