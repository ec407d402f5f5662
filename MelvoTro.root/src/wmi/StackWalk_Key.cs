/*
 * Wraps StackWalk_Key instances from Root\WMI, exposing a 64-bit timestamp and several uint values
 * as nullable properties. GetInstances opens the scope on the given computer, runs a select with
 * an optional filter and returns one wrapper per result.
 */
namespace MelvoTro.root.wmi {

    public class StackWalk_Key {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
		public System.Nullable<ulong> EventTimeStamp {
			// EventTimeStamp is the only 64-bit value here; it returns null unless the WMI value
			// is boxed as ulong, so a value boxed as a signed or 32-bit integer also gives null.
			get { return ManagementObject["EventTimeStamp"] as System.Nullable<ulong>; }
			set { ManagementObject["EventTimeStamp"] = value; }
		}
		public System.Nullable<uint> Flags {
			get { return ManagementObject["Flags"] as System.Nullable<uint>; }
			set { ManagementObject["Flags"] = value; }
		}
		public System.Nullable<uint> StackKey {
			get { return ManagementObject["StackKey"] as System.Nullable<uint>; }
			set { ManagementObject["StackKey"] = value; }
		}
		public System.Nullable<uint> StackProcess {
			get { return ManagementObject["StackProcess"] as System.Nullable<uint>; }
			set { ManagementObject["StackProcess"] = value; }
		}
		public System.Nullable<uint> StackThread {
			get { return ManagementObject["StackThread"] as System.Nullable<uint>; }
			set { ManagementObject["StackThread"] = value; }
		}
		
        public StackWalk_Key(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<StackWalk_Key> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<StackWalk_Key> collection = new System.Collections.Generic.List<StackWalk_Key>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            string query = "select * from StackWalk_Key";
            // The filter is appended as raw text, so "StackProcess = 4" yields "select * from
            // StackWalk_Key where StackProcess = 4"; a null or empty filter adds nothing.
            if (!string.IsNullOrEmpty(filter))
				query = query + " where " + filter;
            
			System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
            
            System.TimeSpan timeoutTimespan = new System.TimeSpan(0, connectTimeout, 0);
            searcher.Options.Timeout = timeoutTimespan;
            
            foreach (System.Management.ManagementObject queryObj in searcher.Get())
            {
                collection.Add(new StackWalk_Key(queryObj));
            }
            
            return collection;
        }
    }
}
