/*
 * Wraps ThreadAffinity instances from Root\WMI, exposing all five values as nullable uints over
 * the wrapped ManagementObject. GetInstances connects to the chosen computer, builds the select
 * with an optional where clause, sets the search timeout in minutes and collects one wrapper per
 * result.
 */
namespace MelvoTro.root.wmi {

    public class ThreadAffinity {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
		public System.Nullable<uint> Affinity {
			get { return ManagementObject["Affinity"] as System.Nullable<uint>; }
			set { ManagementObject["Affinity"] = value; }
		}
		public System.Nullable<uint> Flags {
			get { return ManagementObject["Flags"] as System.Nullable<uint>; }
			set { ManagementObject["Flags"] = value; }
		}
		public System.Nullable<uint> Group {
			// Group, like Affinity, comes back null when the WMI value is missing or not boxed as
			// uint.
			get { return ManagementObject["Group"] as System.Nullable<uint>; }
			set { ManagementObject["Group"] = value; }
		}
		public System.Nullable<uint> Reserved {
			get { return ManagementObject["Reserved"] as System.Nullable<uint>; }
			set { ManagementObject["Reserved"] = value; }
		}
		public System.Nullable<uint> ThreadId {
			get { return ManagementObject["ThreadId"] as System.Nullable<uint>; }
			set { ManagementObject["ThreadId"] = value; }
		}
		
        public ThreadAffinity(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<ThreadAffinity> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<ThreadAffinity> collection = new System.Collections.Generic.List<ThreadAffinity>();
            // The default "." makes the path \\.\Root\WMI on the local machine; a failing Connect
            // throws before any query runs.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            string query = "select * from ThreadAffinity";
            // With filter "Group = 0" the query becomes "select * from ThreadAffinity where Group
            // = 0"; a null or empty filter leaves it unfiltered.
            if (!string.IsNullOrEmpty(filter))
				query = query + " where " + filter;
            
			System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
            
            System.TimeSpan timeoutTimespan = new System.TimeSpan(0, connectTimeout, 0);
            searcher.Options.Timeout = timeoutTimespan;
            
            foreach (System.Management.ManagementObject queryObj in searcher.Get())
            {
                collection.Add(new ThreadAffinity(queryObj));
            }
            
            return collection;
        }
    }
}
