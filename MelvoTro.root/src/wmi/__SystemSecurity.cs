/*
 * Gives access to the __SystemSecurity class of Root\WMI in two ways. GetInstances lists its
 * instances like the other wrappers, while the static methods call the class's WMI methods
 * directly. Each method call builds a class path for the target machine, gets the input parameter
 * object, fills in any inputs and invokes the method. It then returns either ReturnValue alone or
 * the whole output object wrapped in one of the nested result classes. No state is shared between
 * calls, because every call creates its own ManagementClass.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Collections;

namespace MelvoTro.root.wmi
{
    public class __SystemSecurity
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public __SystemSecurity(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<__SystemSecurity> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {

            List<__SystemSecurity> result = new List<__SystemSecurity>();
            var scope = new System.Management.ManagementScope($@"\\{computerName}\Root\WMI");
            // Connect runs before the query, so an unreachable machine or namespace fails here.
            scope.Connect();

            string query_text = "select * from __SystemSecurity";

            if (!string.IsNullOrEmpty(filter))
            {
                query_text += " where " + filter;
            }

            var query = new System.Management.ObjectQuery(query_text);

            var searcher = new System.Management.ManagementObjectSearcher(scope, query);

            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                result.Add(new __SystemSecurity(obj));
            }

            return result;
        }


        public static __SystemSecurity_GetSDReturnValue GetSD(string computerName = ".")
        {
            // The path names the class itself, so the method is invoked on the class object rather
            // than on a listed instance. With the default "." it is \\.\Root\WMI:__SystemSecurity.
            var classPath = new System.Management.ManagementPath($@"\\{computerName}\Root\WMI:__SystemSecurity");
            var classInstance = new System.Management.ManagementClass(classPath);
            // GetMethodParameters supplies the input object the invocation needs. No input is set
            // on it before GetSD is called.
            System.Management.ManagementBaseObject inParams = classInstance.GetMethodParameters("GetSD");
            // The whole output object is wrapped, so SD and ReturnValue are both read later from
            // the same result.
            return new __SystemSecurity_GetSDReturnValue(classInstance.InvokeMethod("GetSD", inParams, null));
        }

        public static __SystemSecurity_GetSecurityDescriptorReturnValue GetSecurityDescriptor(string computerName = ".")
        {
            var classPath = new System.Management.ManagementPath($@"\\{computerName}\Root\WMI:__SystemSecurity");
            var classInstance = new System.Management.ManagementClass(classPath);
            System.Management.ManagementBaseObject inParams = classInstance.GetMethodParameters("GetSecurityDescriptor");
            // The output may carry an embedded Descriptor object. The result wrapper turns it into
            // a __SecurityDescriptor only when that property is read.
            return new __SystemSecurity_GetSecurityDescriptorReturnValue(classInstance.InvokeMethod("GetSecurityDescriptor", inParams, null));
        }

        public static __SystemSecurity_Get9XUserListReturnValue Get9XUserList(string computerName = ".")
        {
            var classPath = new System.Management.ManagementPath($@"\\{computerName}\Root\WMI:__SystemSecurity");
            var classInstance = new System.Management.ManagementClass(classPath);
            System.Management.ManagementBaseObject inParams = classInstance.GetMethodParameters("Get9XUserList");
            // Only ReturnValue is exposed for this method's output.
            return new __SystemSecurity_Get9XUserListReturnValue(classInstance.InvokeMethod("Get9XUserList", inParams, null));
        }

        public static uint? SetSD(byte[] SD, string computerName = ".")
        {
            var classPath = new System.Management.ManagementPath($@"\\{computerName}\Root\WMI:__SystemSecurity");
            var classInstance = new System.Management.ManagementClass(classPath);
            System.Management.ManagementBaseObject inParams = classInstance.GetMethodParameters("SetSD");
            // The byte array is passed as it was given, with no checks before the call.
            inParams["SD"] = SD;
            var result = classInstance.InvokeMethod("SetSD", inParams, null);
            // Only the status is returned. Null means the output object had no uint ReturnValue.
            return result["ReturnValue"] as uint?;
        }

        public static uint? SetSecurityDescriptor(__SecurityDescriptor Descriptor, string computerName = ".")
        {
            var classPath = new System.Management.ManagementPath($@"\\{computerName}\Root\WMI:__SystemSecurity");
            var classInstance = new System.Management.ManagementClass(classPath);
            System.Management.ManagementBaseObject inParams = classInstance.GetMethodParameters("SetSecurityDescriptor");
            // A null Descriptor sends a null parameter. Otherwise the wrapped ManagementObject is
            // sent as the embedded instance.
            inParams["Descriptor"] = Descriptor == null ? null : Descriptor.ManagementObject;
            var result = classInstance.InvokeMethod("SetSecurityDescriptor", inParams, null);
            return result["ReturnValue"] as uint?;
        }

        public static __SystemSecurity_GetCallerAccessRightsReturnValue GetCallerAccessRights(string computerName = ".")
        {
            var classPath = new System.Management.ManagementPath($@"\\{computerName}\Root\WMI:__SystemSecurity");
            var classInstance = new System.Management.ManagementClass(classPath);
            System.Management.ManagementBaseObject inParams = classInstance.GetMethodParameters("GetCallerAccessRights");
            return new __SystemSecurity_GetCallerAccessRightsReturnValue(classInstance.InvokeMethod("GetCallerAccessRights", inParams, null));
        }
        /// <summary>
        /// Each nested result class holds one method's output object and exposes its named
        /// out-parameters. Their setters change only that local object.
        /// </summary>
        public class __SystemSecurity_GetSDReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public uint? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as uint?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public byte[] SD
            {
                // as byte[] gives null when SD is missing or is not stored as a byte array.
                get { return ManagementBaseObject["SD"] as byte[]; }
                set { ManagementBaseObject["SD"] = value; }
            }
            public __SystemSecurity_GetSDReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class __SystemSecurity_GetSecurityDescriptorReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public __SecurityDescriptor Descriptor
            {
                // Each read builds a new __SecurityDescriptor from the embedded object, converted
                // by CIM_VolatileStorage.ToInstance. That conversion uses the fixed local path
                // \\.\Root\WMI, not the computerName given to GetSecurityDescriptor. A missing
                // embedded object reads as null.
                get { var embedded = ManagementBaseObject["Descriptor"] as System.Management.ManagementBaseObject; return embedded == null ? null : new __SecurityDescriptor(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\WMI", embedded)); }
                // Assigning a value stores the wrapper's ManagementObject, or null when the value
                // is null.
                set { ManagementBaseObject["Descriptor"] = value == null ? null : value.ManagementObject; }
            }
            public uint? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as uint?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public __SystemSecurity_GetSecurityDescriptorReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class __SystemSecurity_Get9XUserListReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public uint? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as uint?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public __SystemSecurity_Get9XUserListReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class __SystemSecurity_GetCallerAccessRightsReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public uint? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as uint?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public int? rights
            {
                // as int? gives null when rights is missing or is boxed as another type, such as
                // uint.
                get { return ManagementBaseObject["rights"] as int?; }
                set { ManagementBaseObject["rights"] = value; }
            }
            public __SystemSecurity_GetCallerAccessRightsReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
    }
}
