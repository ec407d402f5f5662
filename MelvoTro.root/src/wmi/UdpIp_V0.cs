/*
 * Fetches UdpIp_V0 instances from Root\WMI and exposes their Flags value as a nullable uint.
 * GetInstances disposes its searcher and result collection through using blocks after wrapping
 * each result.
 */
namespace MelvoTro.root.wmi {

    public class UdpIp_V0 {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
		public System.Nullable<uint> Flags {
			get { return ManagementObject["Flags"] as System.Nullable<uint>; }
			set { ManagementObject["Flags"] = value; }
		}
		
        public UdpIp_V0(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<UdpIp_V0> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<UdpIp_V0> collection = new System.Collections.Generic.List<UdpIp_V0>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            string query = "select * from UdpIp_V0";
            if (!string.IsNullOrEmpty(filter))
				query = query + " where " + filter;
            
			System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
            // Leaving this block, normally or by exception, disposes the searcher after the
            // timeout, the query and the enumeration have all used it.
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q))
            {
                System.TimeSpan timeoutTimespan = new System.TimeSpan(0, connectTimeout, 0);
                searcher.Options.Timeout = timeoutTimespan;

                // Get runs the query here; the collection is disposed once every result has been
                // wrapped and added.
                using (System.Management.ManagementObjectCollection results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject queryObj in results)
                    {
                        collection.Add(new UdpIp_V0(queryObj));
                    }
                }
            }
            
            return collection;
        }
    }
}
