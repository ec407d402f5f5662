/*
 * Fetches StackWalk instances from Root\WMI and exposes only their Flags value as a nullable uint.
 * GetInstances connects, queries with an optional filter and wraps each result.
 */
namespace MelvoTro.root.wmi {

    public class StackWalk {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
		public System.Nullable<uint> Flags {
			get { return ManagementObject["Flags"] as System.Nullable<uint>; }
			set { ManagementObject["Flags"] = value; }
		}
		
        public StackWalk(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns an empty list when nothing matches; with default arguments it queries the local
        /// machine with no where clause.
        /// </summary>
        public static System.Collections.Generic.IList<StackWalk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<StackWalk> collection = new System.Collections.Generic.List<StackWalk>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            string query = "select * from StackWalk";
            if (!string.IsNullOrEmpty(filter))
				query = query + " where " + filter;
            
			System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
            
            System.TimeSpan timeoutTimespan = new System.TimeSpan(0, connectTimeout, 0);
            // Minutes, not seconds: a value of 1 gives a one-minute search timeout.
            searcher.Options.Timeout = timeoutTimespan;
            
            foreach (System.Management.ManagementObject queryObj in searcher.Get())
            {
                collection.Add(new StackWalk(queryObj));
            }
            
            return collection;
        }
    }
}
