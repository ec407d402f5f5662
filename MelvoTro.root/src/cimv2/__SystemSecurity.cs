namespace MelvoTro.root.cimv2 {
    using System;
    using System.Collections;
    using System.Management;
    using System.Collections.Generic;

    /// <summary>
    /// The __SystemSecurity class is the root class for all intrinsic system security operations.This class
    /// defines a set of methods that allow security operations on behalf of a given namespace.All classes and objects
    /// defined in this namespace inherit the security characteristics of the namespace.
    /// </summary>
    /// <SYNTAX>instance of __SystemSecurity { };</SYNTAX>
    /// <KEYWORDS>__SystemSecurity</KEYWORDS>
    public class __SystemSecurity {
        
        public ManagementObject ManagementObject {
            get;
            set;
        }
        
        public __SystemSecurity(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Enumerates the instances.
        /// </summary>
        /// <param name="computerName">Name of the computer.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="connectTimeout">The connect timeout.</param>
        /// <returns>IList&lt;__SystemSecurity&gt;.</returns>
        public static IList<__SystemSecurity> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<__SystemSecurity> results = new List<__SystemSecurity>();
            ManagementScope scope = new ManagementScope(("\\\\" 
                            + (computerName + "\\root\\cimv2")));
            scope.Connect();
            string query = "select * from __SystemSecurity";
            if ((string.IsNullOrEmpty(filter) == false)) {
                query = (query + (" where " + filter));
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject currentObject in searcher.Get()) {
                results.Add(new __SystemSecurity(currentObject));
            }
            return results;
        }
        
        /// <summary>
        /// <br />
        /// This method retrieves the CIM namespace/WMI security descriptor.
        /// </summary>
        /// <param name="computerName"></param>
        /// <returns>__SystemSecurity_GetSDReturnValue.</returns>
        public static __SystemSecurity_GetSDReturnValue GetSD(string computerName="."){
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:__SystemSecurity")));
            ManagementBaseObject inParams = mgmtClass.GetMethodParameters("GetSD");
            return new __SystemSecurity_GetSDReturnValue(mgmtClass.InvokeMethod("GetSD", inParams, null));
        }
        
        /// <summary>
        /// <br />
        /// This method retrieves the CIM namespace/WMI security descriptor.
        /// </summary>
        /// <param name="computerName"></param>
        /// <returns>__SystemSecurity_GetSecurityDescriptorReturnValue.</returns>
        public static __SystemSecurity_GetSecurityDescriptorReturnValue GetSecurityDescriptor(string computerName="."){
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:__SystemSecurity")));
            ManagementBaseObject inParams = mgmtClass.GetMethodParameters("GetSecurityDescriptor");
            return new __SystemSecurity_GetSecurityDescriptorReturnValue(mgmtClass.InvokeMethod("GetSecurityDescriptor", inParams, null));
        }
        
        /// <summary>
        /// <br />
        /// Invokes the Get9XUserList method.
        /// </summary>
        /// <param name="computerName"></param>
        /// <returns>__SystemSecurity_Get9XUserListReturnValue.</returns>
        public static __SystemSecurity_Get9XUserListReturnValue Get9XUserList(string computerName="."){
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:__SystemSecurity")));
            ManagementBaseObject inParams = mgmtClass.GetMethodParameters("Get9XUserList");
            return new __SystemSecurity_Get9XUserListReturnValue(mgmtClass.InvokeMethod("Get9XUserList", inParams, null));
        }
        
        /// <summary>
        /// <br />
        /// Usage : Writes the specified destination WMI security descriptor.
        /// </summary>
        /// <param name="SD"></param>
        /// <param name="computerName"></param>
        /// <returns>System.Nullable&lt;uint&gt;.</returns>
        public static System.Nullable<uint> SetSD(byte[] SD, string computerName="."){
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:__SystemSecurity")));
            ManagementBaseObject inParams = mgmtClass.GetMethodParameters("SetSD");
            inParams["SD"] = SD;
            return (mgmtClass.InvokeMethod("SetSD", inParams, null)["ReturnValue"] as System.Nullable<uint>);
        }
        
        /// <summary>
        /// <br />
        /// Usage : Write a new CIM namespace/WMI security descriptor.
        /// </summary>
        /// <param name="Descriptor"></param>
        /// <param name="computerName"></param>
        /// <returns>System.Nullable&lt;uint&gt;.</returns>
        public static System.Nullable<uint> SetSecurityDescriptor(__SecurityDescriptor Descriptor, string computerName="."){
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:__SystemSecurity")));
            ManagementBaseObject inParams = mgmtClass.GetMethodParameters("SetSecurityDescriptor");
            inParams["Descriptor"] = ((Descriptor == null) ? null : Descriptor.ManagementObject);
            return (mgmtClass.InvokeMethod("SetSecurityDescriptor", inParams, null)["ReturnValue"] as System.Nullable<uint>);
        }
        
        /// <summary>
        /// <br />
        /// Enables obtaining per client per-namespace basis caller privilege information when calls are made to methods
        /// residing in __SystemSecurity.This method ideally should be called at once subsequent to IWbemLocator::ConnectServer
        /// call with the IWbemServices pointer and is bound distinctly post each ConnectServer call.For each IWbemServices
        /// pointer different oCallerSecurity instance is created but can use the same IWbemObjectSink.When there is a
        /// skew/mismatch between an implemented provider's secured methods and those of CIMOM much of the caller privilege
        /// information will be inaccessible by direct methods and will force user-defined schemes of privilege
        /// enforcement.In such cases there will be an overestimation of permissions provided to individual clients.Important
        /// Caveats: 1.Each call to ConnectServer to a specific namespace obsolesces the present __SystemSecurity instance and
        /// requires a new call to this method. 2.Priviligies are determined and enumerated as and when calls are made on both
        /// secured and non-secured methods through the IWbemServices pointer obtained on return from ConnectServerCIMOM will
        /// return a list of valid authorities and associated permissions for the current IWbemServices pointer.
        /// </summary>
        /// <param name="computerName"></param>
        /// <returns>__SystemSecurity_GetCallerAccessRightsReturnValue.</returns>
        public static __SystemSecurity_GetCallerAccessRightsReturnValue GetCallerAccessRights(string computerName="."){
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:__SystemSecurity")));
            ManagementBaseObject inParams = mgmtClass.GetMethodParameters("GetCallerAccessRights");
            return new __SystemSecurity_GetCallerAccessRightsReturnValue(mgmtClass.InvokeMethod("GetCallerAccessRights", inParams, null));
        }
        
        public class __SystemSecurity_GetSDReturnValue {
            
            public ManagementBaseObject ManagementBaseObject {
                get;
                set;
            }
            
            public System.Nullable<uint> ReturnValue {
                get {
                    return (ManagementBaseObject["ReturnValue"] as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            
            public byte[] SD {
                get {
                    return (ManagementBaseObject["SD"] as byte[]);
                }
                set {
                    ManagementBaseObject["SD"] = value;
                }
            }
            
            public __SystemSecurity_GetSDReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
        
        public class __SystemSecurity_GetSecurityDescriptorReturnValue {
            
            public ManagementBaseObject ManagementBaseObject {
                get;
                set;
            }
            
            public __SecurityDescriptor Descriptor {
                get {
                    ManagementBaseObject embedded = (ManagementBaseObject["Descriptor"] as ManagementBaseObject);
                    return ((embedded == null) ? null : new __SecurityDescriptor(CIM_VolatileStorage.ToInstance("\\\\.\\root\\cimv2", embedded)));
                }
                set {
                    ManagementBaseObject["Descriptor"] = ((value == null) ? null : value.ManagementObject);
                }
            }
            
            public System.Nullable<uint> ReturnValue {
                get {
                    return (ManagementBaseObject["ReturnValue"] as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            
            public __SystemSecurity_GetSecurityDescriptorReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
        
        public class __SystemSecurity_Get9XUserListReturnValue {
            
            public ManagementBaseObject ManagementBaseObject {
                get;
                set;
            }
            
            public System.Nullable<uint> ReturnValue {
                get {
                    return (ManagementBaseObject["ReturnValue"] as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            
            public __SystemSecurity_Get9XUserListReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
        
        public class __SystemSecurity_GetCallerAccessRightsReturnValue {
            
            public ManagementBaseObject ManagementBaseObject {
                get;
                set;
            }
            
            public System.Nullable<uint> ReturnValue {
                get {
                    return (ManagementBaseObject["ReturnValue"] as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            
            public System.Nullable<int> rights {
                get {
                    return (ManagementBaseObject["rights"] as System.Nullable<int>);
                }
                set {
                    ManagementBaseObject["rights"] = value;
                }
            }
            
            public __SystemSecurity_GetCallerAccessRightsReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
    }
}
