/*
 * Reads ThreadMigration instances from Root\WMI and exposes their boolean, byte and uint values as
 * nullable properties. Each getter casts to its own declared type, and each setter writes the
 * value back into the wrapped object's local copy. GetInstances connects, queries with an optional
 * filter and wraps each result in order.
 */
namespace MelvoTro.root.wmi {

    public class ThreadMigration {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
		public System.Nullable<uint> Flags {
			get { return ManagementObject["Flags"] as System.Nullable<uint>; }
			set { ManagementObject["Flags"] = value; }
		}
		public System.Nullable<bool> IdealProcessorAdjust {
			// IdealProcessorAdjust is the only boolean here; the as cast gives null unless the
			// value is boxed as bool, so callers must treat null separately from false.
			get { return ManagementObject["IdealProcessorAdjust"] as System.Nullable<bool>; }
			set { ManagementObject["IdealProcessorAdjust"] = value; }
		}
		public System.Nullable<uint> OldIdealProcessorIndex {
			get { return ManagementObject["OldIdealProcessorIndex"] as System.Nullable<uint>; }
			set { ManagementObject["OldIdealProcessorIndex"] = value; }
		}
		public System.Nullable<byte> Priority {
			// Priority is a byte while the processor indexes are uint; changing a declared type
			// here changes which boxed values read as non-null.
			get { return ManagementObject["Priority"] as System.Nullable<byte>; }
			set { ManagementObject["Priority"] = value; }
		}
		public System.Nullable<uint> SourceProcessorIndex {
			get { return ManagementObject["SourceProcessorIndex"] as System.Nullable<uint>; }
			set { ManagementObject["SourceProcessorIndex"] = value; }
		}
		public System.Nullable<uint> TargetProcessorIndex {
			get { return ManagementObject["TargetProcessorIndex"] as System.Nullable<uint>; }
			set { ManagementObject["TargetProcessorIndex"] = value; }
		}
		public System.Nullable<uint> ThreadId {
			get { return ManagementObject["ThreadId"] as System.Nullable<uint>; }
			set { ManagementObject["ThreadId"] = value; }
		}
		
        public ThreadMigration(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<ThreadMigration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<ThreadMigration> collection = new System.Collections.Generic.List<ThreadMigration>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            string query = "select * from ThreadMigration";
            if (!string.IsNullOrEmpty(filter))
				query = query + " where " + filter;
            
			System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
            
            // The TimeSpan constructor takes hours, minutes and seconds, so the default 20 means
            // twenty minutes; it bounds the search, not the Connect call above.
            System.TimeSpan timeoutTimespan = new System.TimeSpan(0, connectTimeout, 0);
            searcher.Options.Timeout = timeoutTimespan;
            
            foreach (System.Management.ManagementObject queryObj in searcher.Get())
            {
                collection.Add(new ThreadMigration(queryObj));
            }
            
            return collection;
        }
    }
}
