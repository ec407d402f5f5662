/*
 * Wraps one MSFT_NCProvEvent object from root\cimv2. Each property reads or writes the named value
 * on the wrapped ManagementObject, so wrappers built over the same object share its state.
 * GetInstances queries a machine and returns a fresh list of wrappers.
 */
namespace MelvoTro.root.cimv2 {
    public class MSFT_NCProvEvent {

        public System.Management.ManagementObject ManagementObject { get; set; }
        public System.String Namespace {
            get { return ManagementObject["Namespace"] as System.String; }
            set { ManagementObject["Namespace"] = value; }
        }
        public System.String ProviderName {
            get { return ManagementObject["ProviderName"] as System.String; }
            set { ManagementObject["ProviderName"] = value; }
        }
        public System.Nullable<System.UInt32>Result{
            // Result is a nullable UInt32. It is null when the value is null or is stored as
            // another type.
            get{return ManagementObject[ "Result"] as System.Nullable<System.UInt32>;}
            set { ManagementObject["Result"] = value; }
        }
        public System.Nullable<System.Byte>[]SECURITY_DESCRIPTOR{
            get{return CIM_VolatileStorage.ToNullableByteArray(ManagementObject[ "SECURITY_DESCRIPTOR"]);}
            set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        public System.Nullable<System.UInt64>TIME_CREATED{
            get{return ManagementObject[ "TIME_CREATED"] as System.Nullable<System.UInt64>;}
            set { ManagementObject["TIME_CREATED"] = value; }
        }

        public MSFT_NCProvEvent(System.Management.ManagementObject obj) {
            this.ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<MSFT_NCProvEvent> GetInstances(System.String computerName = ".", System.String filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<MSFT_NCProvEvent> retVal = new System.Collections.Generic.List<MSFT_NCProvEvent>(); 
            // Only the machine part of the path varies. The namespace is always root\cimv2, and
            // "." selects the local machine.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            System.String query = @"select * from MSFT_NCProvEvent";
            // An empty or null filter keeps the plain select over every instance of the class.
            if (!System.String.IsNullOrEmpty(filter)) query += @" where " + filter;
            System.Management.ObjectQuery q = new System.Management.ObjectQuery( query );
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
            // The timeout is counted in minutes, so with the default 20 a search may run up to
            // twenty minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject m in searcher.Get()) {
                retVal.Add(new MSFT_NCProvEvent(m));
            }
            return retVal;
        }	
    }
}
