/*
 * Wraps the WMI __SystemSecurity class of the MicrosoftVolumeEncryption namespace in two ways:
 * GetInstances queries and wraps its instances, and the static GetSD and GetSecurityDescriptor
 * methods invoke the class methods of the same names. Each invocation binds a ManagementClass to
 * the class path on the chosen machine, fetches that method's input parameter object, calls
 * InvokeMethod, and hands the output parameter object to a nested wrapper. The nested wrappers
 * read and write that output object through its indexer the same way the outer class treats its
 * ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption
{
    public class __SystemSecurity
    {
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Stores the reference without checks; the class exposes no properties of its own.
        /// </summary>
        public __SystemSecurity(System.Management.ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Return a collection of instances of the underlying ManagementObject using the given filter.
        /// </summary>
        /// <param name="filter">
        /// WMI filter criteria for the instances, for example: "Name='Notepad.exe'".
        /// Leave null or empty to return all instances.
        /// </param>
        /// <returns>
        /// Collection of __SystemSecurity instances
        /// </returns>
        public static IList<__SystemSecurity> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Returned even when empty, so no matches gives an empty list rather than null.
            System.Collections.Generic.List<__SystemSecurity> collection = new System.Collections.Generic.List<__SystemSecurity>();
            
            // "." targets the local machine, and Connect throws here before any query is built if
            // the namespace is unreachable.
            ManagementScope managementScope = new ManagementScope(string.Concat("\\\\", computerName, "\\Root\\cimv2\\Security\\MicrosoftVolumeEncryption"));
            managementScope.Connect();
            string queryServices = "select * from __SystemSecurity";
            
            // Add filter conditions if specified
            if(!string.IsNullOrEmpty(filter))
                queryServices += " where " + filter;
            
            // The filter is appended as raw WQL after " where ", so it must be a valid WQL
            // condition.
            ObjectQuery query = new ObjectQuery(queryServices);
            ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(managementScope, query);
            
            // The argument counts minutes: the default 20 becomes a 20-minute searcher timeout.
            objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject managementObject in objectSearcher.Get())
            {
                collection.Add(new __SystemSecurity(managementObject));
            }
            return collection;
        }

        /// <summary>
        /// No instance is needed: the method is invoked on the class itself, and the output
        /// parameters come back wrapped.
        /// </summary>
        public static __SystemSecurity_GetSDReturnValue GetSD(string computerName = ".")
        {
            // With "." the path is
            // \\.\Root\cimv2\Security\MicrosoftVolumeEncryption:__SystemSecurity; the text after
            // the colon names the class.
            System.Management.ManagementClass mgmtClass = new System.Management.ManagementClass(string.Concat("\\\\", computerName, "\\Root\\cimv2\\Security\\MicrosoftVolumeEncryption:__SystemSecurity"));
            // The input object is fetched and passed unchanged, so the call runs with whatever
            // defaults it carries.
            System.Management.ManagementBaseObject inParams = mgmtClass.GetMethodParameters("GetSD");
            
            // InvokeMethod returns the output parameter object, which becomes the wrapper's
            // ManagementBaseObject; a failing call throws instead of returning.
            return new __SystemSecurity_GetSDReturnValue((mgmtClass.InvokeMethod("GetSD", inParams, null)));
        }

        /// <summary>
        /// Built the same way as GetSD, but its result wraps the descriptor as an embedded object
        /// rather than a byte array.
        /// </summary>
        public static __SystemSecurity_GetSecurityDescriptorReturnValue GetSecurityDescriptor(string computerName = ".")
        {
            System.Management.ManagementClass mgmtClass = new System.Management.ManagementClass(string.Concat("\\\\", computerName, "\\Root\\cimv2\\Security\\MicrosoftVolumeEncryption:__SystemSecurity"));
            System.Management.ManagementBaseObject inParams = mgmtClass.GetMethodParameters("GetSecurityDescriptor");
            
            // The output object is wrapped as-is; ReturnValue and Descriptor are read from it on
            // demand.
            return new __SystemSecurity_GetSecurityDescriptorReturnValue((mgmtClass.InvokeMethod("GetSecurityDescriptor", inParams, null)));
        }
        
        /// <summary>
        /// View over GetSD's output parameters; ReturnValue and SD come from the same object.
        /// </summary>
        public class __SystemSecurity_GetSDReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            
            public uint? ReturnValue
            {
                get { return this.ManagementBaseObject["ReturnValue"] as uint?; }
                set { this.ManagementBaseObject["ReturnValue"] = value; }
            }
            
            /// <summary>
            /// `as byte[]` yields null when the output has no SD or holds another type.
            /// </summary>
            public byte[] SD
            {
                get { return this.ManagementBaseObject["SD"] as byte[]; }
                set { this.ManagementBaseObject["SD"] = value; }
            }
            
            public __SystemSecurity_GetSDReturnValue(System.Management.ManagementBaseObject obj) : base()
            {
                ManagementBaseObject = obj;
            }
        }

        public class __SystemSecurity_GetSecurityDescriptorReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            
            /// <summary>
            /// The embedded object is turned into an instance with CIM_VolatileStorage.ToInstance,
            /// using the local namespace path written into this line, and then wrapped as
            /// __SecurityDescriptor; an absent value gives null.
            /// </summary>
            public MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption.__SecurityDescriptor Descriptor
            {
                get { var embedded = this.ManagementBaseObject["Descriptor"] as ManagementBaseObject; return embedded == null ? null : new MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption.__SecurityDescriptor(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\cimv2\Security\MicrosoftVolumeEncryption", embedded)); }
                // Writes back the wrapper's ManagementObject, or null when the value is null.
                set { this.ManagementBaseObject["Descriptor"] = value == null ? null : value.ManagementObject; }
            }
            
            public uint? ReturnValue
            {
                get { return this.ManagementBaseObject["ReturnValue"] as uint?; }
                set { this.ManagementBaseObject["ReturnValue"] = value; }
            }
            
            public __SystemSecurity_GetSecurityDescriptorReturnValue(System.Management.ManagementBaseObject obj) : base()
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// View over output parameters that carry ReturnValue and rights, read through the indexer
        /// like the other nested wrappers.
        /// </summary>
        public class __SystemSecurity_GetCallerAccessRightsReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            
            public uint? ReturnValue
            {
                get { return this.ManagementBaseObject["ReturnValue"] as uint?; }
                set { this.ManagementBaseObject["ReturnValue"] = value; }
            }
            
            /// <summary>
            /// Only a boxed int gives a value; any other boxed type, uint included, reads as null.
            /// </summary>
            public int? rights
            {
                get { return this.ManagementBaseObject["rights"] as int?; }
                set { this.ManagementBaseObject["rights"] = value; }
            }
            
            public __SystemSecurity_GetCallerAccessRightsReturnValue(System.Management.ManagementBaseObject obj) : base()
            {
                ManagementBaseObject = obj;
            }
        }
    }
}
