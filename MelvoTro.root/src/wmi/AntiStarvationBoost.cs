/*
 * Wraps instances of the AntiStarvationBoost class in the Root\WMI namespace as typed objects.
 * GetInstances connects to a computer, runs a select over that class with an optional where
 * clause, and wraps each returned ManagementObject. The typed properties then read and write that
 * wrapped object by exact property name.
 */
namespace MelvoTro.root.wmi {

    public class AntiStarvationBoost {
        /// <summary>
        /// Every property below indexes this object, so it must be non-null before any of them is
        /// used; the constructor stores whatever it is given without a check.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
		public System.Nullable<uint> Flags {
			// The as cast yields null both when the WMI value is null and when it is boxed as any
			// type other than uint.
			get { return ManagementObject["Flags"] as System.Nullable<uint>; }
			set { ManagementObject["Flags"] = value; }
		}
		public System.Nullable<byte> Priority {
			get { return ManagementObject["Priority"] as System.Nullable<byte>; }
			set { ManagementObject["Priority"] = value; }
		}
		public System.Nullable<uint> ProcessorIndex {
			get { return ManagementObject["ProcessorIndex"] as System.Nullable<uint>; }
			set { ManagementObject["ProcessorIndex"] = value; }
		}
		public System.Nullable<byte> Reserved {
			get { return ManagementObject["Reserved"] as System.Nullable<byte>; }
			set { ManagementObject["Reserved"] = value; }
		}
		public System.Nullable<uint> ThreadId {
			get { return ManagementObject["ThreadId"] as System.Nullable<uint>; }
			set { ManagementObject["ThreadId"] = value; }
		}
		
        public AntiStarvationBoost(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<AntiStarvationBoost> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<AntiStarvationBoost> collection = new System.Collections.Generic.List<AntiStarvationBoost>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            string query = "select * from AntiStarvationBoost";
            if (!string.IsNullOrEmpty(filter))
				query = query + " where " + filter;
            
			System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
            
            // The value is taken as minutes, so the default 20 gives a twenty-minute search
            // timeout; it applies to the searcher only, because Connect above has already run.
            System.TimeSpan timeoutTimespan = new System.TimeSpan(0, connectTimeout, 0);
            searcher.Options.Timeout = timeoutTimespan;
            
            foreach (System.Management.ManagementObject queryObj in searcher.Get())
            {
                collection.Add(new AntiStarvationBoost(queryObj));
            }
            
            return collection;
        }
    }
}
