/*
 * Wraps UdpIp_V0_TypeGroup1 instances from Root\WMI. Its uint values are cast to nullable uints,
 * while the address and port values are passed through as plain objects. GetInstances connects,
 * queries with an optional filter and disposes the searcher and results through using blocks after
 * wrapping each match.
 */
namespace MelvoTro.root.wmi {

    public class UdpIp_V0_TypeGroup1 {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
		public System.Nullable<uint> context {
			get { return ManagementObject["context"] as System.Nullable<uint>; }
			set { ManagementObject["context"] = value; }
		}
		/// <summary>
		/// daddr, dport, saddr and sport are returned as raw objects with no cast, so callers get
		/// whatever boxed value WMI supplies, or null, and must check its runtime type themselves.
		/// </summary>
		public object daddr {
			get { return ManagementObject["daddr"]; }
			set { ManagementObject["daddr"] = value; }
		}
		public object dport {
			get { return ManagementObject["dport"]; }
			set { ManagementObject["dport"] = value; }
		}
		public System.Nullable<uint> dsize {
			// dsize and size read two different WMI properties; both return null unless the value
			// is boxed as uint.
			get { return ManagementObject["dsize"] as System.Nullable<uint>; }
			set { ManagementObject["dsize"] = value; }
		}
		public System.Nullable<uint> Flags {
			get { return ManagementObject["Flags"] as System.Nullable<uint>; }
			set { ManagementObject["Flags"] = value; }
		}
		public object saddr {
			get { return ManagementObject["saddr"]; }
			set { ManagementObject["saddr"] = value; }
		}
		public System.Nullable<uint> size {
			get { return ManagementObject["size"] as System.Nullable<uint>; }
			set { ManagementObject["size"] = value; }
		}
		public object sport {
			get { return ManagementObject["sport"]; }
			set { ManagementObject["sport"] = value; }
		}
		
        public UdpIp_V0_TypeGroup1(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<UdpIp_V0_TypeGroup1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<UdpIp_V0_TypeGroup1> collection = new System.Collections.Generic.List<UdpIp_V0_TypeGroup1>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            string query = "select * from UdpIp_V0_TypeGroup1";
            if (!string.IsNullOrEmpty(filter))
				query = query + " where " + filter;
            
			System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
            // The searcher and, below, the result collection are disposed when their blocks end,
            // including when an exception stops the loop.
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q))
            {
                System.TimeSpan timeoutTimespan = new System.TimeSpan(0, connectTimeout, 0);
                searcher.Options.Timeout = timeoutTimespan;
                
                using (System.Management.ManagementObjectCollection results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject queryObj in results)
                    {
                        collection.Add(new UdpIp_V0_TypeGroup1(queryObj));
                    }
                }
            }
            
            return collection;
        }
    }
}
