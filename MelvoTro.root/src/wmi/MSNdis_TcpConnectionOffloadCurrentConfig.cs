/*
 * Wraps MSNdis_TcpConnectionOffloadCurrentConfig objects and lets a caller run the class's WMI
 * method WmiQueryTcpConnectionOffloadCurrentConfig on one of them. GetInstances supplies the
 * objects and disposes its searcher and results through using blocks. The query method takes a
 * MSNdis_WmiMethodHeader wrapper, passes that wrapper's ManagementObject as the Header input, and
 * returns the embedded Offload output wrapped as MSNdis_WmiTcpConnectionOffload.
 */
namespace MelvoTro.root.wmi {
    public class MSNdis_TcpConnectionOffloadCurrentConfig {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Boolean? Active {
            get {
                return ManagementObject["Active"] as System.Boolean?;
            }
            set {
                ManagementObject["Active"] = value;
            }
        }

        public System.String InstanceName {
            get {
                return ManagementObject["InstanceName"] as System.String;
            }
            set {
                ManagementObject["InstanceName"] = value;
            }
        }


        public MSNdis_TcpConnectionOffloadCurrentConfig(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }


        public static System.Collections.Generic.IList<MSNdis_TcpConnectionOffloadCurrentConfig> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<MSNdis_TcpConnectionOffloadCurrentConfig> ret = new System.Collections.Generic.List<MSNdis_TcpConnectionOffloadCurrentConfig>();
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            managementScope.Connect();
            string queryString = "select * from MSNdis_TcpConnectionOffloadCurrentConfig";
            if(!System.String.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);
            using(System.Management.ManagementObjectSearcher mos = new System.Management.ManagementObjectSearcher(managementScope, objectQuery)) {
                mos.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using(System.Management.ManagementObjectCollection results = mos.Get()) {
                    foreach(System.Management.ManagementObject obj in results) {
                        ret.Add(new MSNdis_TcpConnectionOffloadCurrentConfig(obj));
                    }
                }
            }

            return ret;
        }

        public MelvoTro.root.wmi.MSNdis_WmiTcpConnectionOffload WmiQueryTcpConnectionOffloadCurrentConfig(MelvoTro.root.wmi.MSNdis_WmiMethodHeader Header) {
            // GetMethodParameters returns the input object declared by the WMI class, so only
            // names it declares, such as Header, can be set.
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("WmiQueryTcpConnectionOffloadCurrentConfig");
            // A null Header wrapper sends a null Header parameter instead of dereferencing the
            // wrapper.
            inParams["Header"] = Header == null ? null : Header.ManagementObject;

            // InvokeMethod runs the WMI method synchronously on this instance and throws a
            // ManagementException if WMI reports a failure.
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("WmiQueryTcpConnectionOffloadCurrentConfig", inParams, null);

            // If Offload is absent or not a ManagementBaseObject, the as cast yields null and the
            // method returns null.
            System.Management.ManagementBaseObject embedded = outParams["Offload"] as System.Management.ManagementBaseObject;
            // The embedded object is converted with the fixed local path \\.\Root\WMI, whichever
            // computer the instance came from.
            return embedded == null ? null : new MelvoTro.root.wmi.MSNdis_WmiTcpConnectionOffload(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance("\\\\.\\Root\\WMI", embedded));
        }
    }
}
