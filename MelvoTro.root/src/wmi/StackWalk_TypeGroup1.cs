/*
 * Reads StackWalk_TypeGroup1 instances from Root\WMI, exposing two uint values and a StackFrame
 * array. The array conversion is delegated to CIM_VolatileStorage in the cimv2 namespace, so this
 * type depends on that class. GetInstances connects, queries and wraps each result.
 */
namespace MelvoTro.root.wmi {

    public class StackWalk_TypeGroup1 {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
		public System.Nullable<uint> Flags {
			get { return ManagementObject["Flags"] as System.Nullable<uint>; }
			set { ManagementObject["Flags"] = value; }
		}
		public System.Nullable<uint> key {
			get { return ManagementObject["key"] as System.Nullable<uint>; }
			set { ManagementObject["key"] = value; }
		}
		public System.Nullable<uint>[] StackFrame {
			// Conversion of the raw frame array is left to
			// CIM_VolatileStorage.ToNullableUIntArray, while the setter assigns the nullable array
			// directly.
			get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["StackFrame"]); }
			set { ManagementObject["StackFrame"] = value; }
		}
		
        public StackWalk_TypeGroup1(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<StackWalk_TypeGroup1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<StackWalk_TypeGroup1> collection = new System.Collections.Generic.List<StackWalk_TypeGroup1>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            string query = "select * from StackWalk_TypeGroup1";
            if (!string.IsNullOrEmpty(filter))
				query = query + " where " + filter;
            
			System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
            
            System.TimeSpan timeoutTimespan = new System.TimeSpan(0, connectTimeout, 0);
            searcher.Options.Timeout = timeoutTimespan;
            
            // Each returned ManagementObject gets its own wrapper; an empty result yields an empty
            // list.
            foreach (System.Management.ManagementObject queryObj in searcher.Get())
            {
                collection.Add(new StackWalk_TypeGroup1(queryObj));
            }
            
            return collection;
        }
    }
}
