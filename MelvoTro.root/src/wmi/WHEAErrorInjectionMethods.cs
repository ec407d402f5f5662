/*
 * Wraps WHEAErrorInjectionMethods WMI objects and forwards two WMI methods on them. GetInstances
 * supplies the objects. GetErrorInjectionCapabilitiesRtn returns its output parameters inside the
 * nested return-value class, while InjectErrorRtn copies its five arguments into the method's
 * input parameters and returns only the Status output. Both calls invoke synchronously on the same
 * ManagementObject and keep no state between calls.
 */
namespace MelvoTro.root.wmi {
    public class WHEAErrorInjectionMethods {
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


        public WHEAErrorInjectionMethods(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }


        public static System.Collections.Generic.IList<WHEAErrorInjectionMethods> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<WHEAErrorInjectionMethods> ret = new System.Collections.Generic.List<WHEAErrorInjectionMethods>();
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            managementScope.Connect();
            string queryString = "select * from WHEAErrorInjectionMethods";
            if(!System.String.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);
            System.Management.ManagementObjectSearcher mos = new System.Management.ManagementObjectSearcher(managementScope, objectQuery);
            mos.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // An empty result set returns an empty list, and each wrapper keeps its own
            // ManagementObject.
            foreach(System.Management.ManagementObject obj in mos.Get()) {
                ret.Add(new WHEAErrorInjectionMethods(obj));
            }

            return ret;
        }

        /// <summary>
        /// Holds the output object of GetErrorInjectionCapabilitiesRtn; Capabilities and Status are
        /// read from it by name and are null when missing or not a UInt32.
        /// </summary>
        public class WHEAErrorInjectionMethods_GetErrorInjectionCapabilitiesRtnReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            public System.UInt32? Capabilities {
                get {
                    return ManagementBaseObject["Capabilities"] as System.UInt32?;
                }
                set {
                    ManagementBaseObject["Capabilities"] = value;
                }
            }

            public System.UInt32? Status {
                get {
                    return ManagementBaseObject["Status"] as System.UInt32?;
                }
                set {
                    ManagementBaseObject["Status"] = value;
                }
            }

            public WHEAErrorInjectionMethods_GetErrorInjectionCapabilitiesRtnReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }

        }

        public MelvoTro.root.wmi.WHEAErrorInjectionMethods.WHEAErrorInjectionMethods_GetErrorInjectionCapabilitiesRtnReturnValue GetErrorInjectionCapabilitiesRtn() {
            // The method takes no arguments, but the input object from GetMethodParameters is
            // still passed to InvokeMethod.
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetErrorInjectionCapabilitiesRtn");

            // InvokeMethod throws a ManagementException if the WMI call itself fails, so a wrapper
            // is only built for a completed call.
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("GetErrorInjectionCapabilitiesRtn", inParams, null);

            // The output is wrapped whatever Status reports, so callers must read Status
            // themselves.
            return new WHEAErrorInjectionMethods_GetErrorInjectionCapabilitiesRtnReturnValue(outParams);
        }

        public System.UInt32? InjectErrorRtn(System.UInt32? ErrorType, System.UInt64? Parameter1, System.UInt64? Parameter2, System.UInt64? Parameter3, System.UInt64? Parameter4) {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("InjectErrorRtn");
            // Each argument is copied into the input parameter of the same name unchanged; a null
            // argument is written as a null value.
            inParams["ErrorType"] = ErrorType;
            inParams["Parameter1"] = Parameter1;
            inParams["Parameter2"] = Parameter2;
            inParams["Parameter3"] = Parameter3;
            inParams["Parameter4"] = Parameter4;

            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("InjectErrorRtn", inParams, null);

            // Only Status is read back; if it is missing or not a UInt32, the method returns null.
            return outParams["Status"] as System.UInt32?;
        }
    }
}
