/*
 * Wraps one __TimerNextFiring object from root\cimv2 and exposes its timer id and next-event time
 * through the wrapped ManagementObject. GetInstances queries a machine for the class with an
 * optional condition and wraps each object, disposing the searcher and collection afterwards.
 */
namespace MelvoTro.root.cimv2 {
    public class __TimerNextFiring {

        public System.Management.ManagementObject ManagementObject { get; set; }
        public System.Nullable<System.Int64>NextEvent64BitTime{
            // Read as Nullable<Int64>, which is signed, unlike the UInt64 TIME_CREATED in the
            // event wrappers. A value boxed as another type comes back null.
            get{return ManagementObject[ "NextEvent64BitTime"] as System.Nullable<System.Int64>;}
            set { ManagementObject["NextEvent64BitTime"] = value; }
        }
        public System.String TimerId {
            get { return ManagementObject["TimerId"] as System.String; }
            set { ManagementObject["TimerId"] = value; }
        }

        public __TimerNextFiring(System.Management.ManagementObject obj) {
            this.ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<__TimerNextFiring> GetInstances(System.String computerName = ".", System.String filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__TimerNextFiring> retVal = new System.Collections.Generic.List<__TimerNextFiring>(); 
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            System.String query = @"select * from __TimerNextFiring";
            // A null or empty filter keeps the plain select. Otherwise the filter follows where
            // unchanged.
            if (!System.String.IsNullOrEmpty(filter)) query += @" where " + filter;
            System.Management.ObjectQuery q = new System.Management.ObjectQuery( query );
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q)) {
                // With TimeSpan(0, connectTimeout, 0), the value 20 gives twenty minutes.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (System.Management.ManagementObjectCollection results = searcher.Get()) {
                    foreach (System.Management.ManagementObject m in results) {
                        // Each result is wrapped once, and the list is empty if nothing matched.
                        retVal.Add(new __TimerNextFiring(m));
                    }
                }
            }
            return retVal;
        }	
    }
}
