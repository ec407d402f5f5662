/*
 * Reads ReadyThread instances from Root\WMI and exposes their byte and uint properties as nullable
 * values over the wrapped ManagementObject. GetInstances connects to the computer, appends an
 * optional where clause, runs the search with a timeout in minutes and wraps each result.
 */
namespace MelvoTro.root.wmi {

    public class ReadyThread {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
		public System.Nullable<byte> AdjustIncrement {
			get { return ManagementObject["AdjustIncrement"] as System.Nullable<byte>; }
			set { ManagementObject["AdjustIncrement"] = value; }
		}
		public System.Nullable<byte> AdjustReason {
			get { return ManagementObject["AdjustReason"] as System.Nullable<byte>; }
			set { ManagementObject["AdjustReason"] = value; }
		}
		public System.Nullable<byte> Flag {
			// Flag is a byte property and Flags below is a uint one; they read different WMI
			// properties by exact name and are cast to different types.
			get { return ManagementObject["Flag"] as System.Nullable<byte>; }
			set { ManagementObject["Flag"] = value; }
		}
		public System.Nullable<uint> Flags {
			get { return ManagementObject["Flags"] as System.Nullable<uint>; }
			set { ManagementObject["Flags"] = value; }
		}
		public System.Nullable<byte> Reserved {
			get { return ManagementObject["Reserved"] as System.Nullable<byte>; }
			set { ManagementObject["Reserved"] = value; }
		}
		public System.Nullable<uint> TThreadId {
			// The key string TThreadId must match the WMI property name exactly; this class has no
			// property named ThreadId.
			get { return ManagementObject["TThreadId"] as System.Nullable<uint>; }
			set { ManagementObject["TThreadId"] = value; }
		}
		
        public ReadyThread(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<ReadyThread> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<ReadyThread> collection = new System.Collections.Generic.List<ReadyThread>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            string query = "select * from ReadyThread";
            if (!string.IsNullOrEmpty(filter))
				query = query + " where " + filter;
            
			System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
            
            // connectTimeout counts minutes, so the default 20 lets the search run for twenty
            // minutes; it is set after Connect and governs only the searcher.
            System.TimeSpan timeoutTimespan = new System.TimeSpan(0, connectTimeout, 0);
            searcher.Options.Timeout = timeoutTimespan;
            
            foreach (System.Management.ManagementObject queryObj in searcher.Get())
            {
                collection.Add(new ReadyThread(queryObj));
            }
            
            return collection;
        }
    }
}
