/*
 * Wraps one __Event object from root\cimv2 and exposes its security descriptor and creation time
 * through the wrapped ManagementObject. GetInstances connects to a machine, selects the class with
 * an optional condition and wraps each object found.
 */
namespace MelvoTro.root.cimv2 {
    public class __Event {

        public System.Management.ManagementObject ManagementObject { get; set; }
        public System.Nullable<System.Byte>[]SECURITY_DESCRIPTOR{
            get{return CIM_VolatileStorage.ToNullableByteArray(ManagementObject[ "SECURITY_DESCRIPTOR"]);}
            set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        public System.Nullable<System.UInt64>TIME_CREATED{
            // Null when the value is missing or not stored as UInt64.
            get{return ManagementObject[ "TIME_CREATED"] as System.Nullable<System.UInt64>;}
            set { ManagementObject["TIME_CREATED"] = value; }
        }

        /// <summary>
        /// Stores obj without a null check, so the properties throw if it is null.
        /// </summary>
        public __Event(System.Management.ManagementObject obj) {
            this.ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<__Event> GetInstances(System.String computerName = ".", System.String filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__Event> retVal = new System.Collections.Generic.List<__Event>(); 
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            System.String query = @"select * from __Event";
            // Appended verbatim when non-empty. Nothing checks that it is valid WQL.
            if (!System.String.IsNullOrEmpty(filter)) query += @" where " + filter;
            System.Management.ObjectQuery q = new System.Management.ObjectQuery( query );
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
            // Counted in minutes and applied to the search only.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // searcher.Get runs the query. An empty result gives an empty list.
            foreach (System.Management.ManagementObject m in searcher.Get()) {
                retVal.Add(new __Event(m));
            }
            return retVal;
        }	
    }
}
