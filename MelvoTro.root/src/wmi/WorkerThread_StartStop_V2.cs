/*
 * Reads WorkerThread_StartStop_V2 instances from Root\WMI and exposes CallbackRoutine and Flags as
 * nullable uints. GetInstances connects, queries with an optional where clause and wraps each
 * result.
 */
namespace MelvoTro.root.wmi {

    public class WorkerThread_StartStop_V2 {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
		public System.Nullable<uint> CallbackRoutine {
			// A value boxed as any type other than uint, or a null value, makes this getter return
			// null.
			get { return ManagementObject["CallbackRoutine"] as System.Nullable<uint>; }
			set { ManagementObject["CallbackRoutine"] = value; }
		}
		public System.Nullable<uint> Flags {
			get { return ManagementObject["Flags"] as System.Nullable<uint>; }
			set { ManagementObject["Flags"] = value; }
		}
		
        public WorkerThread_StartStop_V2(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<WorkerThread_StartStop_V2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<WorkerThread_StartStop_V2> collection = new System.Collections.Generic.List<WorkerThread_StartStop_V2>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            string query = "select * from WorkerThread_StartStop_V2";
            // The filter text is appended unchanged after " where ", so "Flags = 1" yields "select
            // * from WorkerThread_StartStop_V2 where Flags = 1".
            if (!string.IsNullOrEmpty(filter))
				query = query + " where " + filter;
            
			System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
            
            // The timeout is in minutes: the default 20 allows twenty minutes for the search.
            System.TimeSpan timeoutTimespan = new System.TimeSpan(0, connectTimeout, 0);
            searcher.Options.Timeout = timeoutTimespan;
            
            foreach (System.Management.ManagementObject queryObj in searcher.Get())
            {
                collection.Add(new WorkerThread_StartStop_V2(queryObj));
            }
            
            return collection;
        }
    }
}
