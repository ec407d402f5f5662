/*
 * Wraps one __FilterToConsumerBinding object from root\cimv2 and exposes its Consumer and Filter
 * values, creator SID and delivery flags through the wrapped ManagementObject. GetInstances
 * connects to a machine, selects the class with an optional WQL condition and returns one wrapper
 * per binding found.
 */
namespace MelvoTro.root.cimv2 {
    public class __FilterToConsumerBinding {

        public System.Management.ManagementObject ManagementObject { get; set; }
        public string Consumer{
            // Read with an as cast to string, so a null or non-string value gives null.
            get{return ManagementObject[ "Consumer"] as string;}
            set { ManagementObject["Consumer"] = value; }
        }
        public System.Nullable<System.Byte>[]CreatorSID{
            // The raw value is converted by CIM_VolatileStorage.ToNullableByteArray. The setter
            // stores the array it is given.
            get{return CIM_VolatileStorage.ToNullableByteArray(ManagementObject[ "CreatorSID"]);}
            set { ManagementObject["CreatorSID"] = value; }
        }
        public System.Nullable<System.Boolean>DeliverSynchronously{
            // Each Boolean flag reads as null when the value is null or not a boxed Boolean, so
            // null is not the same as false.
            get{return ManagementObject[ "DeliverSynchronously"] as System.Nullable<System.Boolean>;}
            set { ManagementObject["DeliverSynchronously"] = value; }
        }
        public System.Nullable<System.UInt32>DeliveryQoS{
            get{return ManagementObject[ "DeliveryQoS"] as System.Nullable<System.UInt32>;}
            set { ManagementObject["DeliveryQoS"] = value; }
        }
        public string Filter{
            get{return ManagementObject[ "Filter"] as string;}
            // Setting Filter or Consumer changes only the local object. ManagementObject.Put is
            // needed for WMI to see the change.
            set { ManagementObject["Filter"] = value; }
        }
        public System.Nullable<System.Boolean>MaintainSecurityContext{
            get{return ManagementObject[ "MaintainSecurityContext"] as System.Nullable<System.Boolean>;}
            set { ManagementObject["MaintainSecurityContext"] = value; }
        }
        public System.Nullable<System.Boolean>SlowDownProviders{
            get{return ManagementObject[ "SlowDownProviders"] as System.Nullable<System.Boolean>;}
            set { ManagementObject["SlowDownProviders"] = value; }
        }

        public __FilterToConsumerBinding(System.Management.ManagementObject obj) {
            this.ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<__FilterToConsumerBinding> GetInstances(System.String computerName = ".", System.String filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__FilterToConsumerBinding> retVal = new System.Collections.Generic.List<__FilterToConsumerBinding>(); 
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            System.String query = @"select * from __FilterToConsumerBinding";
            // For example, filter "DeliverSynchronously = TRUE" gives select * from
            // __FilterToConsumerBinding where DeliverSynchronously = TRUE.
            if (!System.String.IsNullOrEmpty(filter)) query += @" where " + filter;
            System.Management.ObjectQuery q = new System.Management.ObjectQuery( query );
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
            // connectTimeout is a count of minutes for the search. Connect above has already run
            // by this point.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject m in searcher.Get()) {
                retVal.Add(new __FilterToConsumerBinding(m));
            }
            return retVal;
        }	
    }
}
