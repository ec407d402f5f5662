/*
 * Wraps KernelQueueDequeue instances from Root\WMI. Scalar values are read with nullable casts,
 * while the Entries array is converted by CIM_VolatileStorage.ToNullableUIntArray from the cimv2
 * namespace, so this type depends on that class. GetInstances connects, runs the query with an
 * optional filter and wraps each result.
 */
namespace MelvoTro.root.wmi {

    public class KernelQueueDequeue {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
		public System.Nullable<uint>[] Entries {
			// The raw value is handed to the helper as object, and what Entries yields for a
			// missing or differently typed array is decided there; the setter stores the nullable
			// array back without conversion.
			get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["Entries"]); }
			set { ManagementObject["Entries"] = value; }
		}
		public System.Nullable<uint> EntryCount {
			// EntryCount is read separately from Entries; nothing here checks that it matches the
			// array's length.
			get { return ManagementObject["EntryCount"] as System.Nullable<uint>; }
			set { ManagementObject["EntryCount"] = value; }
		}
		public System.Nullable<uint> Flags {
			get { return ManagementObject["Flags"] as System.Nullable<uint>; }
			set { ManagementObject["Flags"] = value; }
		}
		public System.Nullable<uint> ThreadId {
			get { return ManagementObject["ThreadId"] as System.Nullable<uint>; }
			set { ManagementObject["ThreadId"] = value; }
		}
		
        public KernelQueueDequeue(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<KernelQueueDequeue> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<KernelQueueDequeue> collection = new System.Collections.Generic.List<KernelQueueDequeue>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            string query = "select * from KernelQueueDequeue";
            if (!string.IsNullOrEmpty(filter))
				query = query + " where " + filter;
            
			System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
            
            System.TimeSpan timeoutTimespan = new System.TimeSpan(0, connectTimeout, 0);
            searcher.Options.Timeout = timeoutTimespan;
            
            foreach (System.Management.ManagementObject queryObj in searcher.Get())
            {
                collection.Add(new KernelQueueDequeue(queryObj));
            }
            
            return collection;
        }
    }
}
