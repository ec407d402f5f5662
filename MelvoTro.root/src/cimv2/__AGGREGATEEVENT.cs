/*
 * Wraps one __AggregateEvent object from root\cimv2 and exposes its event count and representative
 * through the wrapped ManagementObject. GetInstances connects to a machine, selects the class with
 * an optional WQL condition and wraps each result, disposing the searcher and collection
 * afterwards.
 */
namespace MelvoTro.root.cimv2 {
    public class __AggregateEvent {

        public System.Management.ManagementObject ManagementObject { get; set; }
        public System.Nullable<System.UInt32>NumberOfEvents{
            // Null when the value is absent or not boxed as UInt32.
            get{return ManagementObject[ "NumberOfEvents"] as System.Nullable<System.UInt32>;}
            set { ManagementObject["NumberOfEvents"] = value; }
        }
        public System.Object Representative {
            // Returned uncast, as whatever object the indexer gives, so callers must test its type
            // themselves.
            get { return ManagementObject["Representative"]; }
            set { ManagementObject["Representative"] = value; }
        }

        /// <summary>
        /// Keeps the reference to obj, not a copy.
        /// </summary>
        public __AggregateEvent(System.Management.ManagementObject obj) {
            this.ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<__AggregateEvent> GetInstances(System.String computerName = ".", System.String filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__AggregateEvent> retVal = new System.Collections.Generic.List<__AggregateEvent>(); 
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            System.String query = @"select * from __AggregateEvent";
            // The condition text is appended unchanged after where. A null or empty filter means
            // no condition.
            if (!System.String.IsNullOrEmpty(filter)) query += @" where " + filter;
            System.Management.ObjectQuery q = new System.Management.ObjectQuery( query );
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q)) {
                // The unit is minutes, so connectTimeout 20 yields a twenty-minute search limit.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (System.Management.ManagementObjectCollection results = searcher.Get()) {
                    foreach (System.Management.ManagementObject m in results) {
                        retVal.Add(new __AggregateEvent(m));
                    }
                }
            }
            return retVal;
        }	
    }
}
