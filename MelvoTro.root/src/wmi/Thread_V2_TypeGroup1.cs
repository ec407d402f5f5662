/*
 * Wraps Thread_V2_TypeGroup1 instances from Root\WMI, exposing process, stack and start values as
 * nullable uints. GetInstances connects, builds the select with an optional raw where clause, and
 * runs it inside using blocks so the searcher and result collection are disposed once all results
 * are wrapped. Each wrapper keeps its own ManagementObject, through which the typed properties
 * read and write by exact name.
 */
namespace MelvoTro.root.wmi {

    public class Thread_V2_TypeGroup1 {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
		public System.Nullable<uint> Flags {
			get { return ManagementObject["Flags"] as System.Nullable<uint>; }
			set { ManagementObject["Flags"] = value; }
		}
		public System.Nullable<uint> ProcessId {
			// Like every uint property here, it returns null when the WMI value is null or boxed
			// as another type, such as ulong.
			get { return ManagementObject["ProcessId"] as System.Nullable<uint>; }
			set { ManagementObject["ProcessId"] = value; }
		}
		public System.Nullable<uint> StackBase {
			get { return ManagementObject["StackBase"] as System.Nullable<uint>; }
			set { ManagementObject["StackBase"] = value; }
		}
		public System.Nullable<uint> StackLimit {
			get { return ManagementObject["StackLimit"] as System.Nullable<uint>; }
			set { ManagementObject["StackLimit"] = value; }
		}
		public System.Nullable<uint> StartAddr {
			get { return ManagementObject["StartAddr"] as System.Nullable<uint>; }
			set { ManagementObject["StartAddr"] = value; }
		}
		public System.Nullable<uint> SubProcessTag {
			get { return ManagementObject["SubProcessTag"] as System.Nullable<uint>; }
			set { ManagementObject["SubProcessTag"] = value; }
		}
		public System.Nullable<uint> TebBase {
			get { return ManagementObject["TebBase"] as System.Nullable<uint>; }
			set { ManagementObject["TebBase"] = value; }
		}
		public System.Nullable<uint> TThreadId {
			// The property name is TThreadId exactly, matched against the WMI property of that
			// name.
			get { return ManagementObject["TThreadId"] as System.Nullable<uint>; }
			set { ManagementObject["TThreadId"] = value; }
		}
		public System.Nullable<uint> UserStackBase {
			get { return ManagementObject["UserStackBase"] as System.Nullable<uint>; }
			set { ManagementObject["UserStackBase"] = value; }
		}
		public System.Nullable<uint> UserStackLimit {
			get { return ManagementObject["UserStackLimit"] as System.Nullable<uint>; }
			set { ManagementObject["UserStackLimit"] = value; }
		}
		public System.Nullable<uint> Win32StartAddr {
			get { return ManagementObject["Win32StartAddr"] as System.Nullable<uint>; }
			set { ManagementObject["Win32StartAddr"] = value; }
		}
		
        public Thread_V2_TypeGroup1(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<Thread_V2_TypeGroup1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<Thread_V2_TypeGroup1> collection = new System.Collections.Generic.List<Thread_V2_TypeGroup1>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            string query = "select * from Thread_V2_TypeGroup1";
            if (!string.IsNullOrEmpty(filter))
				query = query + " where " + filter;
            
			System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
            // The using blocks dispose the searcher and, below, the result collection when the
            // loop finishes or an exception leaves the block.
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q))
            {
                // connectTimeout counts minutes; a value of 2 gives a two-minute search timeout.
                System.TimeSpan timeoutTimespan = new System.TimeSpan(0, connectTimeout, 0);
                searcher.Options.Timeout = timeoutTimespan;

                using (System.Management.ManagementObjectCollection results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject queryObj in results)
                    {
                        collection.Add(new Thread_V2_TypeGroup1(queryObj));
                    }
                }
            }
            
            // The list is returned only after enumeration completes; an exception during the loop
            // propagates after disposal and the partly filled list is dropped.
            return collection;
        }
    }
}
