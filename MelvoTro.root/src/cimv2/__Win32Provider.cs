using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Creates an in-process or local out-of-process WMI provider, including the Win32_PerfRawData provider.
    /// 
    /// The following syntax is simplified from Managed Object Format (MOF) code and includes all of the class properties defined with qualifiers.
    /// </summary>
    public class __Win32Provider
    {
        /// <summary>
        /// local WMI object
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// This property specifies the path of the DLL that is the client-side component of this provider.This property is used in cases where the client-side loadable component is separate from the server-side component of a WMI provider, for example, Win32_PerfRawData and Typed Event providers.
        ///  This value is '%SystemRoot%\Wbem\wmiperfclass.dll' for Win32_PerfRawData and '%SystemRoot%\Wbem\wmitimepvd.dll' for typed event providers.
        ///  For non-type event providers, this parameter is empty. If you use this property in Win32_PerfRawData or typed event providers, you should see a matching value for the 'CLSID' property.
        /// </summary>
        public String ClientLoadableCLSID { get { return ManagementObject["ClientLoadableCLSID"] as String; } set { ManagementObject["ClientLoadableCLSID"] = value; } }

        /// <summary>
        /// Provides the unique identifier of the provider.
        ///  
        /// CLSIDs are written to the registry in the form {GUID}, where GUID is the GUID described in section 5.4.4 CLSID of the DCOM specification.
        /// 
        /// Typically, OLE sees CLSIDs in the system registry, under the subkey CLSID.Each CLSID is the parent of subkeys that describe features of the integration between the CLSID's object and the rest of the system. If this property is not specified, then it is '{00000000-0000-0000-000000000000}'.
        ///  
        /// This is the CLSID of the provider COM object.For example, if you create a provider named 'EventLog' in the 'Root\Cimv2' namespace, it is automatically stored in the namespace 'Root\Default' as an instance of '__Win32Provider' with Name = "EventLog".
        /// 
        /// To construct this object using C++, you need to call CoCreateInstance(CLSID of the provider, ...., IID_INTERFACE_TYPE, ...);
        ///  
        /// For more information about naming the '__Win32Provider', see Provider COM Objects.
        /// </summary>
        public String CLSID { get { return ManagementObject["CLSID"] as String; } set { ManagementObject["CLSID"] = value; } }

        /// <summary>
        /// Possible values are: '0' = One provider services all threads in the process '1' = Each thread gets a separate copy of the provider and WMI services serialize command requests to the provider '2' = Only a single instance of a provider runs at a time, and it services requests on all threads.
        ///  
        /// commands are serialized and each command is completed before a new command is allowed, and Multithreaded or Both (assuming a both-model provider is being used).
        /// 
        /// This allows requests to overlap within a namespace. This is useful for making multiple queries in a namespace to avoid process creation overhead, while still protecting each provider from multithreaded access and sharing a namespace across instances.
        ///  
        /// You can set more than one flag.If you attempt to set both single thread and thread-per-client concurrency in a semi-synchronous process, for example the DCOM-hosting model is in process (COM model 0), the result is a compile error and a runtime error.If you do not set a flag in this property to a value, then the provider can make no concurrency guarantees.Initializing providers with the most restrictive level of concurrency possible (serialize commands) is a good habit.
        /// </summary>
        public Int32? Concurrency { get { return ManagementObject["Concurrency"] as Int32?; } set { ManagementObject["Concurrency"] = value; } }

        /// <summary>
        /// This property is obsolete and should no longer be used.
        /// </summary>
        public String DefaultMachineName { get { return ManagementObject["DefaultMachineName"] as String; } set { ManagementObject["DefaultMachineName"] = value; } }

        /// <summary>
        /// This property is set to 'TRUE' if the provider is currently enabled in WMI, and 'FALSE' if the provider has been disabled by WMI.Only WMI sets this property; enabling and disabling is determined by the internal logic that UI down level clients using WMI should also use.
        ///  
        /// The 'Enabled' property can be useful when you are reviewing the active providers on your system and need to check whether WMI is using a particular provider.
        /// </summary>
        public Boolean? Enabled { get { return ManagementObject["Enabled"] as Boolean?; } set { ManagementObject["Enabled"] = value; } }

        /// <summary>
        /// This property is currently unused, but it will list DCOM hosting model options for WMI providers.
        /// </summary>
        public String HostingModel { get { return ManagementObject["HostingModel"] as String; } set { ManagementObject["HostingModel"] = value; } }

        /// <summary>
        /// Possible values are: '1' = Anonymous; '2' = Identify; '3' = Impersonate; and '4' = Delegate.
        ///  
        /// These values are passed when WMI initializes a provider, and represents the minimum client impersonation value required for the provider to function.
        /// 
        /// These values mirror the impersonation levels in DCOM.
        /// </summary>
        public Int32? ImpersonationLevel { get { return ManagementObject["ImpersonationLevel"] as Int32?; } set { ManagementObject["ImpersonationLevel"] = value; } }

        /// <summary>
        /// This value indicates that the WMI execution subsystem invokes provider methods with the following constraints: '0' = Provider method invocations are not reentrant ('PROVIDER_INITIALIZATION_REENTRANCY_NONE') '1' = Provider method invocations are reentrant ('PROVIDER_INITIALIZATION_REENTRANCY_SAME_LOCALE')
        /// </summary>
        public Int32? InitializationReentrancy { get { return ManagementObject["InitializationReentrancy"] as Int32?; } set { ManagementObject["InitializationReentrancy"] = value; } }

        /// <summary>
        /// This property represents the maximum initialization time for the provider.The purpose of this property is to allow WMI to manage performance.For example, if a user starts a query that requests many providers, all with initialization values, and one provider has a 20 minute initialization interval, then WMI would assume a 20 minute initialization interval for all providers with undefined initialization interval values, and you might want to adjust this performance value for other providers.
        ///  
        /// The property contains a DATETIME value string of the format 'yyyymmddhhmmss.mmmmmm:000', where all of the DATETIME fields mean the same thing as the VARIANT date/time structure except for the hours, minutes, seconds, and micro seconds fields.For example, if this property is set to '00000000003001.000000:000' then the initialization timeout interval is 30 minutes.This value format indicates durations (not dates) in terms of minutes, seconds, and fractions of a second. Therefore, all leading zeroes are required since WMI interprets any positive value (even a value without leading zeroes) as a date.
        ///  
        /// A 0 value indicates that the value is unspecified ('yyyymmddhhmmss.mmmmmm:000')
        /// </summary>
        public DateTime? InitializationTimeoutInterval { get { if (ManagementObject["InitializationTimeoutInterval"] != null) { return DateTime.MinValue.Add(ManagementDateTimeConverter.ToTimeSpan(ManagementObject["InitializationTimeoutInterval"] as String)); } else return null; }set { ManagementObject["InitializationTimeoutInterval"] = value; } }

        /// <summary>
        /// This property is obsolete and should no longer be used.
        /// </summary>
        public Boolean? InitializeAsAdminFirst { get { return ManagementObject["InitializeAsAdminFirst"] as Boolean?; } set { ManagementObject["InitializeAsAdminFirst"] = value; } }

        /// <summary>
        /// Provides a unique name for the provider. The name is found in the registry under 'HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\WBEM\CIMOM'.
        /// </summary>
        public String Name { get { return ManagementObject["Name"] as String; } set { ManagementObject["Name"] = value; } }

        /// <summary>
        /// This property represents the maximum operation time for operations issued on a provider.WMI will use this value to determine when an operation can be cancelled. This property contains a string in the format of DATETIME.
        ///  
        /// Operation Timeout Interval - Specifies that operations that exceed this timeout will be cancelled. A value of 0 means that the value is infinite.
        /// </summary>
        public DateTime? OperationTimeoutInterval { get { if (ManagementObject["OperationTimeoutInterval"] != null) { return DateTime.MinValue.Add(ManagementDateTimeConverter.ToTimeSpan(ManagementObject["OperationTimeoutInterval"] as String)); } else return null; }set { ManagementObject["OperationTimeoutInterval"] = value; } }

        /// <summary>
        /// This property is obsolete and should no longer be used.
        /// </summary>
        public Boolean? PerLocaleInitialization { get { return ManagementObject["PerLocaleInitialization"] as Boolean?; } set { ManagementObject["PerLocaleInitialization"] = value; } }

        /// <summary>
        /// This property is obsolete and should no longer be used.
        /// </summary>
        public Boolean? PerUserInitialization { get { return ManagementObject["PerUserInitialization"] as Boolean?; } set { ManagementObject["PerUserInitialization"] = value; } }

        /// <summary>
        /// Pure provider APIs are not supported on Windows Me, Windows 98 Second Edition (SE), Windows 98, Windows 95 OSR2 OEM Service Release 2, and Windows 95.For more information about pure provider SDKs, see the Platform Software Development Kit (SDK).
        ///  
        /// If the value of the 'Pure' property is 'TRUE', it specifies that the provider uses a pure provider SDK. A value of 'FALSE' specifies original WMI SDK.
        /// </summary>
        public Boolean? Pure { get { return ManagementObject["Pure"] as Boolean?; } set { ManagementObject["Pure"] = value; } }

        /// <summary>
        /// The provider's security descriptor. Providers might need a security descriptor for many reasons.For example, if a provider receives event registrations, then it must allow the event consumer process to make calls on the provider.
        ///  
        /// Security descriptors are specified using Security Descriptor Definition Language (SDDL).Instance-specific notifications, property access, methods and events all run under the current client impersonation context.Therefore, operations access-checked against the provider and source specified in the instance will only succeed if the client has permission to access the provider and source.Class level property updates from Extended Property Providers (EPPs) operate under the identity of the Winmgmt process, unless the provider uses RevertToSelf() in its implementation.Therefore, EPPs should consider using RevertToSelf() to make sure access-checking is done based on client identity.Otherwise, the SD (either instance level or class level) will be ignored.
        /// </summary>
        public String SecurityDescriptor { get { return ManagementObject["SecurityDescriptor"] as String; } set { ManagementObject["SecurityDescriptor"] = value; } }

        /// <summary>
        /// This value indicates whether the provider supports explicit shutdown.
        /// </summary>
        public Boolean? SupportsExplicitShutdown { get { return ManagementObject["SupportsExplicitShutdown"] as Boolean?; } set { ManagementObject["SupportsExplicitShutdown"] = value; } }

        /// <summary>
        /// This property indicates whether the provider supports extended status objects.
        /// </summary>
        public Boolean? SupportsExtendedStatus { get { return ManagementObject["SupportsExtendedStatus"] as Boolean?; } set { ManagementObject["SupportsExtendedStatus"] = value; } }

        /// <summary>
        /// This value indicates whether the provider supports being quota-controlled.
        /// </summary>
        public Boolean? SupportsQuotas { get { return ManagementObject["SupportsQuotas"] as Boolean?; } set { ManagementObject["SupportsQuotas"] = value; } }

        /// <summary>
        /// This property indicates whether the provider supports sending status codes.
        /// </summary>
        public Boolean? SupportsSendStatus { get { return ManagementObject["SupportsSendStatus"] as Boolean?; } set { ManagementObject["SupportsSendStatus"] = value; } }

        /// <summary>
        /// This value indicates whether the provider supports shutdown messages.
        /// </summary>
        public Boolean? SupportsShutdown { get { return ManagementObject["SupportsShutdown"] as Boolean?; } set { ManagementObject["SupportsShutdown"] = value; } }

        /// <summary>
        /// This property indicates whether the provider supports being CPU throttled.
        /// </summary>
        public Boolean? SupportsThrottling { get { return ManagementObject["SupportsThrottling"] as Boolean?; } set { ManagementObject["SupportsThrottling"] = value; } }

        /// <summary>
        /// This value specifies the amount of inactive time before the provider can be unloaded.
        ///  
        /// The purpose of the 'UnloadTimeout' property is to manage the WMI execution subsystem.WMI finds the value of 'UnloadTimeout' in the registry.In the registry the 'UnloadTimeout' value is stored as a date time value expressed as the number of seconds since January 1, 1970.Therefore, the format of the 'UnloadTimeout' property is similar. For example,  '00000000502010.000000-000'.'UnloadTimeout' is an actual registry value.WMI reads the registry during the provider's initialization and passes the value of 'UnloadTimeout' to the provider in minutes as described in the WMI SDK documentation.The format here is '0', but allows WMI to consider the minutes to be accurate to the sixth decimal digit.
        ///  
        /// 'UnloadTimeout' is typically used by lightweight instance providers because after pulling and publishing some instances WMI can shut the provider down since it is no longer needed. Therefore, WMI sets the value of 'UnloadTimeout' to a fairly short time.Long-running providers, such as property providers, have to work longer and therefore time out less frequently.
        ///  
        /// You can also use the 'UnloadTimeout' property to synchronize unloading of dependent COM objects.
        ///  
        /// WMI executes IWbemShutdown::Shutdown under the main WMI thread at the interval specified in 'UnloadTimeout', but the interval does not always mean that the provider will be shut down at the exact interval, if the supportShutdown property is set to 'TRUE'.There is also no way to guarantee how long WMI will wait if a provider performs work inside Shutdown, but WMI is moving towards limiting the total time spent shutting down providers.WMI does not have a way to cancel the work being done by Shutdown, therefore a provider may be required to commit suicide, as described in IWbemShutdown::Shutdown, because a provider has not shut itself down within some timeout period.
        /// </summary>
        public DateTime? UnloadTimeout { get { if (ManagementObject["UnloadTimeout"] != null) { return DateTime.MinValue.Add(ManagementDateTimeConverter.ToTimeSpan(ManagementObject["UnloadTimeout"] as String)); } else return null; }set { ManagementObject["UnloadTimeout"] = value; } }

        /// <summary>
        /// The version number for this provider.
        ///  '1' refers to the back-level performance object format for a Win32_PerfRawData provider.  '2' refers to the WMI format for a Win32_PerfRawData provider.  
        ///  
        /// Version 1 providers do not require WMI class libraries to be in the repository before they are queried.
        /// </summary>
        public UInt32? Version { get { return ManagementObject["Version"] as UInt32?; } set { ManagementObject["Version"] = value; } }


        public __Win32Provider(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Return all instances of __Win32Provider
        /// </summary>
        public static IList<__Win32Provider> GetInstances(String computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<__Win32Provider>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            string wmiQLQuery = "select * from __Win32Provider";
		    if( ! string.IsNullOrEmpty(filter))
			{
					wmiQLQuery += " where " + filter;
		    }
            ObjectQuery query = new ObjectQuery(wmiQLQuery);
            using (ManagementObjectSearcher mgmtObjSearcher = new ManagementObjectSearcher(scope, query))
            {
                mgmtObjSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = mgmtObjSearcher.Get())
                {
                    foreach (ManagementObject mgmtObj in results)
                    {
                        retList.Add(new __Win32Provider(mgmtObj));
                    }
                }
            }
            return retList;
        }
    }
}
