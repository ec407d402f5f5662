using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Registers a provider with WMI. Instances of __ClassProviderRegistration are associated with instances of __Win32Provider through instances of __ProviderRegistration.
    /// 
    /// The following syntax is simplified from Managed Object Format (MOF) code and includes only the properties defined with the [key] qualifier.
    /// </summary>
    public class __ClassProviderRegistration
    {
        /// <summary>
        /// local WMI object
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// This property indicates the cache refresh interval for this provider.The textual representation of all values are DATETIME type values of the format 'yyyymmddhhmmss.mmmmmm:000' with '00000000MMSS.MMMMM' representing a delta time - where MM represents the minutes, SS represents the seconds, and MMMM representing the milliseconds. If the cacheRefreshInterval property is unset, ReSynchronizeOnNamespaceOpen is false, and providerName is nonempty, a value of 5 minutes will be assumed.
        /// </summary>
        public DateTime? CacheRefreshInterval { get { if (ManagementObject["CacheRefreshInterval"] != null) { return DateTime.MinValue.Add(ManagementDateTimeConverter.ToTimeSpan(ManagementObject["CacheRefreshInterval"] as String)); } else return null; }set { ManagementObject["CacheRefreshInterval"] = value; } }

        /// <summary>
        /// This property indicates that the provider is 'WINMGMT' in nature when set to '3', was 'POLLING' in nature when set to '1', and is 'MIXED' when set to '5'. 'MIXED' means that queries go to the polling provider and events go to the event provider.
        /// </summary>
        public Int32? InteractionType { get { return ManagementObject["InteractionType"] as Int32?; } set { ManagementObject["InteractionType"] = value; } }

        /// <summary>
        /// When this property is set to 'TRUE', WMI makes a separate schema instance in each namespace for the indicated provider. If a client attempts to call GetObject on a derived class, which forces the registration of the client, WMI creates a top-level HKEY_USER_LOCAL_MACHINE '...' with a USER_SPECIFIC_SCHEMA event attached with the repository.
        /// </summary>
        public Boolean? PerUserSchema { get { return ManagementObject["PerUserSchema"] as Boolean?; } set { ManagementObject["PerUserSchema"] = value; } }

        /// <summary>
        /// This property specifies the provider object to be registered with WMI.
        /// </summary>
        public string provider { get { return ManagementObject["provider"] as string; } set { ManagementObject["provider"] = value; } }

        /// <summary>
        /// This property indicates the level of support required from the provider to support WMI queries against its classes.
        /// </summary>
        public String[] QuerySupportLevels { get { return ManagementObject["QuerySupportLevels"] as String[]; } set { ManagementObject["QuerySupportLevels"] = value; } }

        /// <summary>
        /// This value has meaning only for CIMOM dependent types of interaction types.WMI expects that a provider of this type has a namespace property that tells the provider what this list is.Since this list is not dependent on operations, it represents an enumeration.
        /// </summary>
        public String[] ReferencedSetQueries { get { return ManagementObject["ReferencedSetQueries"] as String[]; } set { ManagementObject["ReferencedSetQueries"] = value; } }

        /// <summary>
        /// This value has meaning only for CIMOM dependent types of interaction types.WMI expects that a provider of this type has a namespace property that tells the provider what this list is.Since this list is dependent on WMI operations, it represents a query instance.
        /// </summary>
        public String[] ResultSetQueries { get { return ManagementObject["ResultSetQueries"] as String[]; } set { ManagementObject["ResultSetQueries"] = value; } }

        /// <summary>
        /// Setting this property to any value has no effect (bug).In the past, if this property was set to 'TRUE' and the cacheRefreshInterval was less than or equal to 15 minutes, then the registration was synchronized every time a client connection to WMI was made.Now, if this property is set to 'TRUE' it spawns a new task and performs no other action.
        /// </summary>
        public Boolean? ReSynchroniseOnNamespaceOpen { get { return ManagementObject["ReSynchroniseOnNamespaceOpen"] as Boolean?; } set { ManagementObject["ReSynchroniseOnNamespaceOpen"] = value; } }

        /// <summary>
        /// Specifies whether the provider supports batching (batch processing of queries for improved performance). This reduces the number of queries and enumerations for the provider.
        /// </summary>
        public Boolean? SupportsBatching { get { return ManagementObject["SupportsBatching"] as Boolean?; } set { ManagementObject["SupportsBatching"] = value; } }

        /// <summary>
        /// This property indicates whether an unqualified DeleteInstance is supported.
        ///  
        /// WMI only calls the DeleteInstance method on a provider that requests the DELETE_INSTANCE flag in its capabilities parameter; otherwise, WMI calls the gDeleteInstance method of the session on the instance passed by the client.A provider that does not request this support can still receive gDeleteInstance for a specific instance of its class.An example of this would be when using an intrinsic class, where the CLSID of the provider was never stored with the instances themselves but was found by WMI from a remote table.
        /// </summary>
        public Boolean? SupportsDelete { get { return ManagementObject["SupportsDelete"] as Boolean?; } set { ManagementObject["SupportsDelete"] = value; } }

        /// <summary>
        /// Specifies whether the provider supports enumeration (enumerated queries). If 'TRUE' it can also specify support for enumerations on a subset of its class only.
        /// </summary>
        public Boolean? SupportsEnumeration { get { return ManagementObject["SupportsEnumeration"] as Boolean?; } set { ManagementObject["SupportsEnumeration"] = value; } }

        /// <summary>
        /// Specifies whether the provider supports get operations (single instance queries).
        /// </summary>
        public Boolean? SupportsGet { get { return ManagementObject["SupportsGet"] as Boolean?; } set { ManagementObject["SupportsGet"] = value; } }

        /// <summary>
        /// Specifies whether the provider supports put operations (applying changes made to an instance).
        /// </summary>
        public Boolean? SupportsPut { get { return ManagementObject["SupportsPut"] as Boolean?; } set { ManagementObject["SupportsPut"] = value; } }

        /// <summary>
        /// Specifies whether the provider calls the SetStatus method of the session pointer in its implementation of the provider SDK function indicated by the related __ObjectProviderRegistration instance.
        ///  
        /// If this property is 'TRUE', WMI passes an IWbemContext interface pointer to the provider that includes an extended status object as do most WMI provider functions. For example, when the provider supports puts, it receives an IWbemClassObject interface pointer for the extended status object when the status information is retrieved.WMI initializes and passes an IWbemContext object to the provider for each call to the SDK function (for example, initial put or query) before the call and retrieves status information from it on return.
        /// </summary>
        public Boolean? SupportsTransactions { get { return ManagementObject["SupportsTransactions"] as Boolean?; } set { ManagementObject["SupportsTransactions"] = value; } }

        /// <summary>
        /// This value has meaning only for CIMOM dependent types of interaction types.WMI expects that a provider of this type has a namespace property that tells the provider what this list is.
        /// </summary>
        public String[] UnsupportedQueries { get { return ManagementObject["UnsupportedQueries"] as String[]; } set { ManagementObject["UnsupportedQueries"] = value; } }

        /// <summary>
        /// This value indicates the version number of this provider.  '0' = MOF Schema version. This version is used to correlate a provider's output schema with text provider implementation. The following values correspond to the specified text providers: '1' = Event with the back-level performance object format '2' = Event with the WMI format '3' = Ping '4' = Registry '5' = SNMP '6' = Win32 Extension '7' = WinMgmt provider - Encapsulates the Winmgmt WQL layer '8' = Object provider
        /// </summary>
        public UInt32? Version { get { return ManagementObject["Version"] as UInt32?; } set { ManagementObject["Version"] = value; } }


        public __ClassProviderRegistration(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Return all instances of __ClassProviderRegistration
        /// </summary>
        public static IList<__ClassProviderRegistration> GetInstances(String computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<__ClassProviderRegistration>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            string wmiQLQuery = "select * from __ClassProviderRegistration";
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
                        retList.Add(new __ClassProviderRegistration(mgmtObj));
                    }
                }
            }
            return retList;
        }
    }
}
