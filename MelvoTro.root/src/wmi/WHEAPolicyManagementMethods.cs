/*
 * Wraps WHEAPolicyManagementMethods WMI objects and exposes four WMI methods on them for reading,
 * setting and committing policy values. GetInstances returns the objects. WheaGetAllPolicyRtn and
 * WheaGetPolicyRtn hand back their whole output object inside a nested return-value class, while
 * WheaSetPolicyRtn and WheaCommitPolicyRtn return only the Status output. The methods share no
 * state besides ManagementObject, and the class does not enforce any order between setting and
 * committing.
 */
namespace MelvoTro.root.wmi {
    public class WHEAPolicyManagementMethods {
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


        public WHEAPolicyManagementMethods(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }


        public static System.Collections.Generic.IList<WHEAPolicyManagementMethods> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<WHEAPolicyManagementMethods> ret = new System.Collections.Generic.List<WHEAPolicyManagementMethods>();
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            managementScope.Connect();
            string queryString = "select * from WHEAPolicyManagementMethods";
            if(!System.String.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);
            System.Management.ManagementObjectSearcher mos = new System.Management.ManagementObjectSearcher(managementScope, objectQuery);
            mos.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // When nothing matches, an empty list is returned rather than null.
            foreach(System.Management.ManagementObject obj in mos.Get()) {
                ret.Add(new WHEAPolicyManagementMethods(obj));
            }

            return ret;
        }

        /// <summary>
        /// Wraps the output of WheaGetAllPolicyRtn; Count, Length and Status are nullable UInt32
        /// values and Values is a byte array, each read by name from ManagementBaseObject.
        /// </summary>
        public class WHEAPolicyManagementMethods_WheaGetAllPolicyRtnReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            public System.UInt32? Count {
                get {
                    return ManagementBaseObject["Count"] as System.UInt32?;
                }
                set {
                    ManagementBaseObject["Count"] = value;
                }
            }

            public System.UInt32? Length {
                get {
                    return ManagementBaseObject["Length"] as System.UInt32?;
                }
                set {
                    ManagementBaseObject["Length"] = value;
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

            public System.Byte[] Values {
                get {
                    // The as cast returns null unless the stored value is a byte[].
                    return ManagementBaseObject["Values"] as System.Byte[];
                }
                set {
                    ManagementBaseObject["Values"] = value;
                }
            }

            public WHEAPolicyManagementMethods_WheaGetAllPolicyRtnReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }

        }

        /// <summary>
        /// Wraps the output of WheaGetPolicyRtn, exposing its Status and Value as nullable UInt32.
        /// </summary>
        public class WHEAPolicyManagementMethods_WheaGetPolicyRtnReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            public System.UInt32? Status {
                get {
                    return ManagementBaseObject["Status"] as System.UInt32?;
                }
                set {
                    ManagementBaseObject["Status"] = value;
                }
            }

            public System.UInt32? Value {
                get {
                    return ManagementBaseObject["Value"] as System.UInt32?;
                }
                set {
                    ManagementBaseObject["Value"] = value;
                }
            }

            public WHEAPolicyManagementMethods_WheaGetPolicyRtnReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }

        }

        public MelvoTro.root.wmi.WHEAPolicyManagementMethods.WHEAPolicyManagementMethods_WheaGetAllPolicyRtnReturnValue WheaGetAllPolicyRtn() {
            // WheaGetAllPolicyRtn takes no arguments; the input object from GetMethodParameters is
            // passed to InvokeMethod unchanged.
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("WheaGetAllPolicyRtn");

            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("WheaGetAllPolicyRtn", inParams, null);

            // The wrapper is built whatever Status reports, so Count, Length and Values are read
            // without any check on Status.
            return new WHEAPolicyManagementMethods_WheaGetAllPolicyRtnReturnValue(outParams);
        }

        public MelvoTro.root.wmi.WHEAPolicyManagementMethods.WHEAPolicyManagementMethods_WheaGetPolicyRtnReturnValue WheaGetPolicyRtn(System.UInt32? Type) {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("WheaGetPolicyRtn");
            // Type is copied unchanged into the Type input parameter; a null argument sends a null
            // value.
            inParams["Type"] = Type;

            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("WheaGetPolicyRtn", inParams, null);

            // As with the all-policy call, Status and Value come back together, and Value is not
            // checked against Status.
            return new WHEAPolicyManagementMethods_WheaGetPolicyRtnReturnValue(outParams);
        }

        public System.UInt32? WheaSetPolicyRtn(System.UInt32? Type, System.UInt32? Value) {
            // Type and Value are copied into the input parameters as given, and only Status is
            // returned; the stored value is not read back.
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("WheaSetPolicyRtn");
            inParams["Type"] = Type;
            inParams["Value"] = Value;

            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("WheaSetPolicyRtn", inParams, null);

            return outParams["Status"] as System.UInt32?;
        }

        public System.UInt32? WheaCommitPolicyRtn() {
            // Takes no arguments and invokes WheaCommitPolicyRtn with the input object from
            // GetMethodParameters.
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("WheaCommitPolicyRtn");

            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("WheaCommitPolicyRtn", inParams, null);

            // A missing or non-UInt32 Status yields null, while a failed WMI call throws a
            // ManagementException from InvokeMethod.
            return outParams["Status"] as System.UInt32?;
        }
    }
}
