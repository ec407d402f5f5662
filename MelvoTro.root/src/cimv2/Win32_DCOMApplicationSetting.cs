/*
 * Exposes a WMI Win32_DCOMApplicationSetting instance as typed properties and wraps its six
 * security-descriptor methods. GetInstances connects to root\cimv2 on a machine, runs a select
 * with an optional WQL condition, and wraps each result. The Get methods fetch an empty
 * in-parameter object, invoke the WMI method on the wrapped instance, and wrap the out-parameters
 * in a nested return-value class that exposes Descriptor and ReturnValue. The Set methods place
 * the given descriptor into the in-parameters and return only the numeric status. All property and
 * method calls go through the one ManagementObject field, so it must be set before use.
 */
namespace MelvoTro.root.cimv2
{
    public class Win32_DCOMApplicationSetting
    {
        /// <summary>
        /// Single shared state for the class. Properties index into it, and the method wrappers
        /// call GetMethodParameters and InvokeMethod on it.
        /// </summary>
        private System.Management.ManagementObject privateManagementObject;
        public System.Management.ManagementObject ManagementObject
        {
            get
            {
                return privateManagementObject;
            }
            set
            {
                privateManagementObject = value;
            }
        }
        
        /// <summary>
        /// Like the other string accessors here, this returns null when WMI holds no value, and
        /// assignment only updates the local object.
        /// </summary>
        public string AppID
        {
            get
            {
                return ((string)(ManagementObject["AppID"]));
            }
            set
            {
                ManagementObject["AppID"] = value;
            }
        }
        
        /// <summary>
        /// Unboxing to Nullable&lt;uint&gt; works only for a boxed uint or null. A null value
        /// yields HasValue false.
        /// </summary>
        public System.Nullable<uint> AuthenticationLevel
        {
            get
            {
                return ((System.Nullable<uint>)(ManagementObject["AuthenticationLevel"]));
            }
            set
            {
                ManagementObject["AuthenticationLevel"] = value;
            }
        }
        
        public string Caption
        {
            get
            {
                return ((string)(ManagementObject["Caption"]));
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }
        
        public string CustomSurrogate
        {
            get
            {
                return ((string)(ManagementObject["CustomSurrogate"]));
            }
            set
            {
                ManagementObject["CustomSurrogate"] = value;
            }
        }
        
        public string Description
        {
            get
            {
                return ((string)(ManagementObject["Description"]));
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }
        
        /// <summary>
        /// Three-state flag: true, false, or no value when the WMI property is null.
        /// </summary>
        public System.Nullable<bool> EnableAtStorageActivation
        {
            get
            {
                return ((System.Nullable<bool>)(ManagementObject["EnableAtStorageActivation"]));
            }
            set
            {
                ManagementObject["EnableAtStorageActivation"] = value;
            }
        }
        
        public string LocalService
        {
            get
            {
                return ((string)(ManagementObject["LocalService"]));
            }
            set
            {
                ManagementObject["LocalService"] = value;
            }
        }
        
        public string RemoteServerName
        {
            get
            {
                return ((string)(ManagementObject["RemoteServerName"]));
            }
            set
            {
                ManagementObject["RemoteServerName"] = value;
            }
        }
        
        public string RunAsUser
        {
            get
            {
                return ((string)(ManagementObject["RunAsUser"]));
            }
            set
            {
                ManagementObject["RunAsUser"] = value;
            }
        }
        
        public string ServiceParameters
        {
            get
            {
                return ((string)(ManagementObject["ServiceParameters"]));
            }
            set
            {
                ManagementObject["ServiceParameters"] = value;
            }
        }
        
        public string SettingID
        {
            get
            {
                return ((string)(ManagementObject["SettingID"]));
            }
            set
            {
                ManagementObject["SettingID"] = value;
            }
        }
        
        /// <summary>
        /// Assigning null clears the property on the wrapped object rather than setting it to
        /// false.
        /// </summary>
        public System.Nullable<bool> UseSurrogate
        {
            get
            {
                return ((System.Nullable<bool>)(ManagementObject["UseSurrogate"]));
            }
            set
            {
                ManagementObject["UseSurrogate"] = value;
            }
        }
        /// <summary>
        /// Takes the object as it is, and a null here makes every later property or method call
        /// throw NullReferenceException.
        /// </summary>
        public Win32_DCOMApplicationSetting(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the objects on the system.
        public static System.Collections.Generic.IList<Win32_DCOMApplicationSetting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<Win32_DCOMApplicationSetting> instances = new System.Collections.Generic.List<Win32_DCOMApplicationSetting>();
            // With the default ".", the path is \\.\root\cimv2 on the local machine.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect runs before the query, so connection or access errors surface here as
            // exceptions.
            scope.Connect();
            string query = "select * from Win32_DCOMApplicationSetting";
            // A null or empty filter keeps the bare select. Otherwise the filter text becomes the
            // WHERE clause verbatim: for example, "AppID is not null" yields "select * from
            // Win32_DCOMApplicationSetting where AppID is not null".
            if ((!string.IsNullOrEmpty(filter)))
            {
                query = query + " where " + filter;
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher search = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            // The minutes slot of TimeSpan(hours, minutes, seconds) receives connectTimeout, so 20
            // means a twenty-minute search limit.
            search.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            
            // Each returned instance is wrapped in order, and no matches leaves the list empty.
            foreach (System.Management.ManagementObject instance in search.Get())
            {
                instances.Add(new Win32_DCOMApplicationSetting(instance));
            }
            return instances;
        }
        /// <summary>
        /// Wraps the out-parameters of GetLaunchSecurityDescriptor so callers read the descriptor
        /// and the status code as typed values.
        /// </summary>
        public class Win32_DCOMApplicationSetting_GetLaunchSecurityDescriptorReturnValue
        {
            /// <summary>
            /// Holds the out-parameter object returned by InvokeMethod. Both properties index into
            /// it.
            /// </summary>
            private System.Management.ManagementBaseObject privateManagementBaseObject;
            public System.Management.ManagementBaseObject ManagementBaseObject
            {
                get
                {
                    return privateManagementBaseObject;
                }
                set
                {
                    privateManagementBaseObject = value;
                }
            }
            
            public Win32_SecurityDescriptor Descriptor
            {
                get
                {
                    // The as-cast yields null instead of throwing when the Descriptor entry is
                    // null or is not a Win32_SecurityDescriptor.
                    return (ManagementBaseObject["Descriptor"] as Win32_SecurityDescriptor);
                }
                set
                {
                    ManagementBaseObject["Descriptor"] = value;
                }
            }
            
            public System.Nullable<uint> ReturnValue
            {
                get
                {
                    // The WMI status code for the call is passed through unchanged. A nonzero
                    // value does not raise an exception, so callers must inspect it.
                    return ((System.Nullable<uint>)(ManagementBaseObject["ReturnValue"]));
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            /// <summary>
            /// Stores the out-parameters without validation, and a null here makes both properties
            /// throw on access.
            /// </summary>
            public Win32_DCOMApplicationSetting_GetLaunchSecurityDescriptorReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Same shape as the launch variant, wrapping the out-parameters of
        /// GetAccessSecurityDescriptor.
        /// </summary>
        public class Win32_DCOMApplicationSetting_GetAccessSecurityDescriptorReturnValue
        {
            private System.Management.ManagementBaseObject privateManagementBaseObject;
            public System.Management.ManagementBaseObject ManagementBaseObject
            {
                get
                {
                    return privateManagementBaseObject;
                }
                set
                {
                    privateManagementBaseObject = value;
                }
            }
            
            public Win32_SecurityDescriptor Descriptor
            {
                get
                {
                    // Yields null rather than throwing when the stored value cannot be treated as
                    // a Win32_SecurityDescriptor.
                    return (ManagementBaseObject["Descriptor"] as Win32_SecurityDescriptor);
                }
                set
                {
                    ManagementBaseObject["Descriptor"] = value;
                }
            }
            
            public System.Nullable<uint> ReturnValue
            {
                get
                {
                    return ((System.Nullable<uint>)(ManagementBaseObject["ReturnValue"]));
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            public Win32_DCOMApplicationSetting_GetAccessSecurityDescriptorReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Same shape again, wrapping the out-parameters of GetConfigurationSecurityDescriptor.
        /// </summary>
        public class Win32_DCOMApplicationSetting_GetConfigurationSecurityDescriptorReturnValue
        {
            private System.Management.ManagementBaseObject privateManagementBaseObject;
            public System.Management.ManagementBaseObject ManagementBaseObject
            {
                get
                {
                    return privateManagementBaseObject;
                }
                set
                {
                    privateManagementBaseObject = value;
                }
            }
            
            public Win32_SecurityDescriptor Descriptor
            {
                get
                {
                    return (ManagementBaseObject["Descriptor"] as Win32_SecurityDescriptor);
                }
                set
                {
                    ManagementBaseObject["Descriptor"] = value;
                }
            }
            
            public System.Nullable<uint> ReturnValue
            {
                get
                {
                    return ((System.Nullable<uint>)(ManagementBaseObject["ReturnValue"]));
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            public Win32_DCOMApplicationSetting_GetConfigurationSecurityDescriptorReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// Invokes GetLaunchSecurityDescriptor on the wrapped instance and returns its
        /// out-parameters, wrapped.
        /// </summary>
        public Win32_DCOMApplicationSetting.Win32_DCOMApplicationSetting_GetLaunchSecurityDescriptorReturnValue GetLaunchSecurityDescriptor()
        {
            System.Management.ManagementBaseObject inParams = null;
            // GetMethodParameters returns the method's input-parameter object. It is passed
            // through unchanged because this method takes no arguments. InvokeMethod with null
            // options then runs the method on the instance and throws ManagementException on
            // WMI-level failures.
            inParams = ManagementObject.GetMethodParameters("GetLaunchSecurityDescriptor");
            // Execute the method and obtain the return values.
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("GetLaunchSecurityDescriptor", inParams, null);
            // Both the descriptor and the status are read lazily from the wrapped out-parameters
            // when the caller accesses them.
            return new Win32_DCOMApplicationSetting.Win32_DCOMApplicationSetting_GetLaunchSecurityDescriptorReturnValue(outParams);
        }
        
        /// <summary>
        /// Writes a launch descriptor through WMI and returns the method's status code rather than
        /// a wrapper.
        /// </summary>
        public System.Nullable<uint> SetLaunchSecurityDescriptor(Win32_SecurityDescriptor Descriptor)
        {
            System.Management.ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("SetLaunchSecurityDescriptor");
            // The argument is stored as the Descriptor in-parameter as given, with no conversion
            // in this method.
            inParams["Descriptor"] = Descriptor;
            // Execute the method and obtain the return values.
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetLaunchSecurityDescriptor", inParams, null);
            // The status is unboxed from the out-parameters, and an absent ReturnValue gives an
            // empty Nullable.
            return ((System.Nullable<uint>)(outParams.Properties["ReturnValue"].Value));
        }
        
        /// <summary>
        /// Same invoke-and-wrap sequence as GetLaunchSecurityDescriptor, applied to the access
        /// descriptor.
        /// </summary>
        public Win32_DCOMApplicationSetting.Win32_DCOMApplicationSetting_GetAccessSecurityDescriptorReturnValue GetAccessSecurityDescriptor()
        {
            System.Management.ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("GetAccessSecurityDescriptor");
            // Execute the method and obtain the return values.
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("GetAccessSecurityDescriptor", inParams, null);
            return new Win32_DCOMApplicationSetting.Win32_DCOMApplicationSetting_GetAccessSecurityDescriptorReturnValue(outParams);
        }
        
        /// <summary>
        /// Same sequence as SetLaunchSecurityDescriptor, applied to the access descriptor, and it
        /// returns the WMI status code.
        /// </summary>
        public System.Nullable<uint> SetAccessSecurityDescriptor(Win32_SecurityDescriptor Descriptor)
        {
            System.Management.ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("SetAccessSecurityDescriptor");
            inParams["Descriptor"] = Descriptor;
            // Execute the method and obtain the return values.
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetAccessSecurityDescriptor", inParams, null);
            return ((System.Nullable<uint>)(outParams.Properties["ReturnValue"].Value));
        }
        
        /// <summary>
        /// Same invoke-and-wrap sequence, applied to the configuration descriptor.
        /// </summary>
        public Win32_DCOMApplicationSetting.Win32_DCOMApplicationSetting_GetConfigurationSecurityDescriptorReturnValue GetConfigurationSecurityDescriptor()
        {
            System.Management.ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("GetConfigurationSecurityDescriptor");
            // Execute the method and obtain the return values.
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("GetConfigurationSecurityDescriptor", inParams, null);
            return new Win32_DCOMApplicationSetting.Win32_DCOMApplicationSetting_GetConfigurationSecurityDescriptorReturnValue(outParams);
        }
        
        /// <summary>
        /// Same sequence as the other setters, applied to the configuration descriptor. The status
        /// is returned without interpretation.
        /// </summary>
        public System.Nullable<uint> SetConfigurationSecurityDescriptor(Win32_SecurityDescriptor Descriptor)
        {
            System.Management.ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("SetConfigurationSecurityDescriptor");
            inParams["Descriptor"] = Descriptor;
            // Execute the method and obtain the return values.
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetConfigurationSecurityDescriptor", inParams, null);
            return ((System.Nullable<uint>)(outParams.Properties["ReturnValue"].Value));
        }
    }
}
