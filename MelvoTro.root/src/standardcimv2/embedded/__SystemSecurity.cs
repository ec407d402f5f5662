/*
 * Exposes the WMI __SystemSecurity class of Root\StandardCimv2\embedded, both as instances listed
 * by GetInstances and through static wrappers for its methods. Each method wrapper builds a fresh
 * ManagementClass for the class path on computerName, fetches that method's parameter object,
 * invokes the method on the class itself (no instance needed), then reads the output parameters.
 * Methods with several outputs return a nested wrapper over the out-parameter object; SetSD and
 * SetSecurityDescriptor return only ReturnValue. No connection or state is shared between calls.
 */
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class __SystemSecurity
    {
        /// <summary>
        /// The wrapped instance; it exposes no typed properties, so callers read it directly.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public __SystemSecurity(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Lists __SystemSecurity instances on computerName, adding filter unchanged as a WQL where
        /// clause and waiting up to connectTimeout minutes for the query.
        /// </summary>
        public static IList<__SystemSecurity> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__SystemSecurity> list = new List<__SystemSecurity>();
            ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\StandardCimv2\embedded");
            scope.Connect();
            string queryStr = @"select * from __SystemSecurity";
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryStr);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                list.Add(new __SystemSecurity(item));
            }
            return list;
        }
               
        /// <summary>
        /// Typed view of the out-parameter object returned by the GetSD method.
        /// </summary>
        public class __SystemSecurity_GetSDReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public uint? ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as uint?;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public byte[] SD
            {
                get
                {
                    // Raw descriptor bytes as returned; the as cast gives null when SD is absent
                    // or not a byte array.
                    return ManagementBaseObject["SD"] as byte[];
                }
                set
                {
                    ManagementBaseObject["SD"] = value;
                }
            }
              
            public __SystemSecurity_GetSDReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// GetSD takes no inputs, so the parameter object is passed unchanged and the whole
        /// out-parameter object is wrapped.
        /// </summary>
        public static __SystemSecurity_GetSDReturnValue GetSD(string computerName = ".")
        {
            ManagementClass mgmtClass = new ManagementClass($@"\\{computerName}\Root\StandardCimv2\embedded:__SystemSecurity");
            ManagementBaseObject inParams = mgmtClass.GetMethodParameters("GetSD");
            return new __SystemSecurity_GetSDReturnValue(mgmtClass.InvokeMethod("GetSD", inParams, null));
        }

        /// <summary>
        /// Typed view of the out parameters of GetSecurityDescriptor, where Descriptor arrives as
        /// an embedded object.
        /// </summary>
        public class __SystemSecurity_GetSecurityDescriptorReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public __SecurityDescriptor Descriptor
            {
                get
                {
                    // The embedded object comes back as a ManagementBaseObject; null yields a null
                    // Descriptor.
                    var embedded = ManagementBaseObject["Descriptor"] as ManagementBaseObject;
                    // The embedded object is passed with the local namespace path
                    // \\.\Root\StandardCimv2\embedded to CIM_VolatileStorage.ToInstance, whatever
                    // computerName was used for the call, and the result is wrapped in
                    // __SecurityDescriptor.
                    return embedded == null ? null : new __SecurityDescriptor(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\StandardCimv2\embedded", embedded));
                }
                set
                {
                    // Writing stores the wrapper's ManagementObject, or null when the wrapper is
                    // null.
                    ManagementBaseObject["Descriptor"] = value == null ? null : value.ManagementObject;
                }
            }

            public uint? ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as uint?;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
              
            public __SystemSecurity_GetSecurityDescriptorReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// Invokes GetSecurityDescriptor with no inputs and wraps its out parameters.
        /// </summary>
        public static __SystemSecurity_GetSecurityDescriptorReturnValue GetSecurityDescriptor(string computerName = ".")
        {
            ManagementClass mgmtClass = new ManagementClass($@"\\{computerName}\Root\StandardCimv2\embedded:__SystemSecurity");
            ManagementBaseObject inParams = mgmtClass.GetMethodParameters("GetSecurityDescriptor");
            return new __SystemSecurity_GetSecurityDescriptorReturnValue(mgmtClass.InvokeMethod("GetSecurityDescriptor", inParams, null));
        }

        /// <summary>
        /// Typed view of Get9XUserList output, exposing only ReturnValue.
        /// </summary>
        public class __SystemSecurity_Get9XUserListReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public uint? ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as uint?;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
              
            public __SystemSecurity_Get9XUserListReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// Invokes Get9XUserList with an empty parameter object and wraps the result.
        /// </summary>
        public static __SystemSecurity_Get9XUserListReturnValue Get9XUserList(string computerName = ".")
        {
            ManagementClass mgmtClass = new ManagementClass($@"\\{computerName}\Root\StandardCimv2\embedded:__SystemSecurity");
            ManagementBaseObject inParams = mgmtClass.GetMethodParameters("Get9XUserList");
            return new __SystemSecurity_Get9XUserListReturnValue(mgmtClass.InvokeMethod("Get9XUserList", inParams, null));
        }
        
        /// <summary>
        /// Sends SD as the single input and returns the method's ReturnValue, which is null when it
        /// is missing or not stored as uint.
        /// </summary>
        public static uint? SetSD(byte[] SD, string computerName = ".")
        {
            ManagementClass mgmtClass = new ManagementClass($@"\\{computerName}\Root\StandardCimv2\embedded:__SystemSecurity");
            ManagementBaseObject inParams = mgmtClass.GetMethodParameters("SetSD");
            inParams["SD"] = SD;
            ManagementBaseObject outParams = mgmtClass.InvokeMethod("SetSD", inParams, null);
            return outParams["ReturnValue"] as uint?;
        }
        
        public static uint? SetSecurityDescriptor(__SecurityDescriptor Descriptor, string computerName = ".")
        {
            ManagementClass mgmtClass = new ManagementClass($@"\\{computerName}\Root\StandardCimv2\embedded:__SystemSecurity");
            ManagementBaseObject inParams = mgmtClass.GetMethodParameters("SetSecurityDescriptor");
            // A null Descriptor is sent as null; otherwise its wrapped ManagementObject is passed
            // as the embedded input.
            inParams["Descriptor"] = Descriptor == null ? null : Descriptor.ManagementObject;
            ManagementBaseObject outParams = mgmtClass.InvokeMethod("SetSecurityDescriptor", inParams, null);
            return outParams["ReturnValue"] as uint?;
        }

        public class __SystemSecurity_GetCallerAccessRightsReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public uint? ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as uint?;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            /// <summary>
            /// rights is read as int?, so a value boxed as any other type comes back null.
            /// </summary>
            public int? rights
            {
                get
                {
                    return ManagementBaseObject["rights"] as int?;
                }
                set
                {
                    ManagementBaseObject["rights"] = value;
                }
            }
              
            public __SystemSecurity_GetCallerAccessRightsReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// Invokes GetCallerAccessRights with no inputs; the wrapper exposes rights and
        /// ReturnValue.
        /// </summary>
        public static __SystemSecurity_GetCallerAccessRightsReturnValue GetCallerAccessRights(string computerName = ".")
        {
            ManagementClass mgmtClass = new ManagementClass($@"\\{computerName}\Root\StandardCimv2\embedded:__SystemSecurity");
            ManagementBaseObject inParams = mgmtClass.GetMethodParameters("GetCallerAccessRights");
            return new __SystemSecurity_GetCallerAccessRightsReturnValue(mgmtClass.InvokeMethod("GetCallerAccessRights", inParams, null));
        }
    }
}
