/*
 * Wraps one __ExtrinsicEvent object from root\cimv2 and exposes only its security descriptor and
 * creation time through the wrapped ManagementObject. GetInstances queries a machine for the
 * class, optionally narrowed by a WQL condition, and returns one wrapper per result.
 */
namespace MelvoTro.root.cimv2 {
    public class __ExtrinsicEvent {

        public System.Management.ManagementObject ManagementObject { get; set; }
        public System.Nullable<System.Byte>[]SECURITY_DESCRIPTOR{
            // Conversion of the stored value is left to CIM_VolatileStorage.ToNullableByteArray.
            get{return CIM_VolatileStorage.ToNullableByteArray(ManagementObject[ "SECURITY_DESCRIPTOR"]);}
            set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        public System.Nullable<System.UInt64>TIME_CREATED{
            get{return ManagementObject[ "TIME_CREATED"] as System.Nullable<System.UInt64>;}
            set { ManagementObject["TIME_CREATED"] = value; }
        }

        public __ExtrinsicEvent(System.Management.ManagementObject obj) {
            this.ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<__ExtrinsicEvent> GetInstances(System.String computerName = ".", System.String filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__ExtrinsicEvent> retVal = new System.Collections.Generic.List<__ExtrinsicEvent>(); 
            // The namespace is fixed to root\cimv2. Only computerName varies, with "." meaning the
            // local machine.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            System.String query = @"select * from __ExtrinsicEvent";
            // For example, filter "TIME_CREATED > 0" gives select * from __ExtrinsicEvent where
            // TIME_CREATED > 0.
            if (!System.String.IsNullOrEmpty(filter)) query += @" where " + filter;
            System.Management.ObjectQuery q = new System.Management.ObjectQuery( query );
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q)) {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (System.Management.ManagementObjectCollection results = searcher.Get()) {
                    // The using blocks release the searcher and collection even if enumeration
                    // throws. The list keeps the wrapped objects.
                    foreach (System.Management.ManagementObject m in results) {
                        retVal.Add(new __ExtrinsicEvent(m));
                    }
                }
            }
            return retVal;
        }	
    }
}
