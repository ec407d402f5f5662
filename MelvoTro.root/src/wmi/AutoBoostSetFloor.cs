/*
 * Queries AutoBoostSetFloor instances from Root\WMI and wraps each one so its priority, flag and
 * lock values can be read and set as typed nullable properties. Byte and uint properties are cast
 * separately. GetInstances gathers every match into a list before returning, so callers never see
 * a partly filled result.
 */
namespace MelvoTro.root.wmi {

    public class AutoBoostSetFloor {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
		public System.Nullable<byte> BoostFlags {
			// Byte properties such as this one come back null unless the WMI value is boxed
			// exactly as a byte; a value boxed as a wider integer is not converted.
			get { return ManagementObject["BoostFlags"] as System.Nullable<byte>; }
			set { ManagementObject["BoostFlags"] = value; }
		}
		public System.Nullable<uint> Flags {
			get { return ManagementObject["Flags"] as System.Nullable<uint>; }
			set { ManagementObject["Flags"] = value; }
		}
		public System.Nullable<byte> IoPriorities {
			get { return ManagementObject["IoPriorities"] as System.Nullable<byte>; }
			set { ManagementObject["IoPriorities"] = value; }
		}
		public System.Nullable<uint> Lock {
			get { return ManagementObject["Lock"] as System.Nullable<uint>; }
			set { ManagementObject["Lock"] = value; }
		}
		public System.Nullable<byte> NewCpuPriorityFloor {
			get { return ManagementObject["NewCpuPriorityFloor"] as System.Nullable<byte>; }
			set { ManagementObject["NewCpuPriorityFloor"] = value; }
		}
		public System.Nullable<byte> OldCpuPriority {
			get { return ManagementObject["OldCpuPriority"] as System.Nullable<byte>; }
			set { ManagementObject["OldCpuPriority"] = value; }
		}
		public System.Nullable<uint> ThreadId {
			get { return ManagementObject["ThreadId"] as System.Nullable<uint>; }
			set { ManagementObject["ThreadId"] = value; }
		}
		
        public AutoBoostSetFloor(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns an empty list, not null, when the query matches no instances; all parameters are
        /// optional, so GetInstances() queries the local machine with no filter.
        /// </summary>
        public static System.Collections.Generic.IList<AutoBoostSetFloor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<AutoBoostSetFloor> collection = new System.Collections.Generic.List<AutoBoostSetFloor>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            string query = "select * from AutoBoostSetFloor";
            if (!string.IsNullOrEmpty(filter))
				query = query + " where " + filter;
            
			System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
            
            System.TimeSpan timeoutTimespan = new System.TimeSpan(0, connectTimeout, 0);
            // TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so a connectTimeout
            // of 5 sets a five-minute timeout on the search.
            searcher.Options.Timeout = timeoutTimespan;
            
            // searcher.Get() runs the query; the loop wraps each result in the order the
            // enumeration yields it.
            foreach (System.Management.ManagementObject queryObj in searcher.Get())
            {
                collection.Add(new AutoBoostSetFloor(queryObj));
            }
            
            return collection;
        }
    }
}
