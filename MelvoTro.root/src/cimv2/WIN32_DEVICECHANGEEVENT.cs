/*
 * Wraps one Win32_DeviceChangeEvent object from root\cimv2 and exposes EventType and the event's
 * security and time fields through the wrapped ManagementObject. GetInstances queries a machine
 * for the class and disposes its searcher and result collection once every object is wrapped.
 */
namespace MelvoTro.root.cimv2 {
    public class Win32_DeviceChangeEvent {

        public System.Management.ManagementObject ManagementObject { get; set; }
        public System.Nullable<System.UInt32>EventType{
            // The as cast yields null for a missing value or for one not boxed as UInt32.
            get{return ManagementObject[ "EventType"] as System.Nullable<System.UInt32>;}
            set { ManagementObject["EventType"] = value; }
        }
        public System.Nullable<System.Byte>[]SECURITY_DESCRIPTOR{
            get{return CIM_VolatileStorage.ToNullableByteArray(ManagementObject[ "SECURITY_DESCRIPTOR"]);}
            set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        public System.Nullable<System.UInt64>TIME_CREATED{
            get{return ManagementObject[ "TIME_CREATED"] as System.Nullable<System.UInt64>;}
            set { ManagementObject["TIME_CREATED"] = value; }
        }

        public Win32_DeviceChangeEvent(System.Management.ManagementObject obj) {
            this.ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<Win32_DeviceChangeEvent> GetInstances(System.String computerName = ".", System.String filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<Win32_DeviceChangeEvent> retVal = new System.Collections.Generic.List<Win32_DeviceChangeEvent>(); 
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            System.String query = @"select * from Win32_DeviceChangeEvent";
            // Appended verbatim when non-empty, so filter "EventType = 2" yields select * from
            // Win32_DeviceChangeEvent where EventType = 2.
            if (!System.String.IsNullOrEmpty(filter)) query += @" where " + filter;
            System.Management.ObjectQuery q = new System.Management.ObjectQuery( query );
            // The using blocks dispose the searcher and the result collection when the loop ends,
            // including when enumeration throws.
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q)) {
            // The unit is minutes, not seconds, so the default 20 allows a twenty-minute search.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            using (System.Management.ManagementObjectCollection results = searcher.Get()) {
            foreach (System.Management.ManagementObject m in results) {
                retVal.Add(new Win32_DeviceChangeEvent(m));
            }
            }
            }
            return retVal;
        }	
    }
}
