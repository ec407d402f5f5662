using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Instantiates an object provider.
    /// 
    /// All properties with CIM_REF qualifiers are required.
    /// 
    /// The following syntax is simplified from Managed Object Format (MOF) code and includes all of the class properties defined with qualifiers.
    /// </summary>
    public class __ObjectProviderRegistration
    {
        /// <summary>
        /// local WMI object
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// This value indicates whether the provider is 'POLLING' or 'WINMGMT' type provider. This has different associated InteractionType, which controls the operation of the provider.
        /// </summary>
        public Int32? InteractionType { get { return ManagementObject["InteractionType"] as Int32?; } set { ManagementObject["InteractionType"] = value; } }

        /// <summary>
        /// This property specifies the provider object to be registered with WMI.
        /// </summary>
        public string provider { get { return ManagementObject["provider"] as string; } set { ManagementObject["provider"] = value; } }

        /// <summary>
        /// This property indicates the level of support required from the provider to support WMI queries against its instances.WMI returns exactly the textual values in the next figure.WMI uses these values to decide whether a provider can support queries.There are three modes: Level 1 requires 'GetObjectAsync' support, Level 2 requires  'CreateInstanceEnumAsync' when it is resilient and qualifier-indexed or 'GetObjectAsync' when it is not the same, Level 3 requires level-specific WQL query support.
        ///  
        /// If this value is NULL, then providers with the following property values are assumed to support WMI queries at the designated levels:
        /// 
        /// Provider property set values a.SupportsGet'=TRUE' and 'Supports Enumeration = FALSE' - Level 1 query support.
        ///  
        /// b.SupportsEnumeration='TRUE' indicates level 3 query support.
        /// 
        /// c.Other providers - Level 2 query 
        /// 
        /// If this value is found, then this property takes precidence over the property which can be misleading if certain combinations of 'Supports*' flags are used in it.However, WMI attempts to support queries against the provider based on all flags and the provider will fail query requests that it is unable to support.
        /// </summary>
        public String[] QuerySupportLevels { get { return ManagementObject["QuerySupportLevels"] as String[]; } set { ManagementObject["QuerySupportLevels"] = value; } }

        /// <summary>
        /// Specifies whether the provider supports batching (batch processing of queries for improved performance). This reduces the number of queries and enumerations for the provider.
        /// </summary>
        public Boolean? SupportsBatching { get { return ManagementObject["SupportsBatching"] as Boolean?; } set { ManagementObject["SupportsBatching"] = value; } }

        /// <summary>
        /// This property indicates whether an unqualified DeleteInstance is supported.
        ///  
        /// WMI only calls the DeleteInstance method on a provider that requests the DELETE_INSTANCE flag in its capabilities parameter.A provider that does not request this support can still receive gDeleteInstance for a specific instance of its class.An example would be when using an intrinsic class, where the CLSID of the provider was never stored with the instances themselves but was found by WMI from a remote table.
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
        /// If this property is 'TRUE', WMI passes an IWbemContext interface pointer to the provider that includes an extended status object as most WMI provider functions.For example, when the provider supports gets it receives an IWbemClassObject interface pointer receives an IWbemClassObject interface pointer for the extended status object when the status information is retrieved.WMI initializes and passes an IWbemContext object to the provider on the call to the SDK function (for example initial get or query) before the call and retrieves status information from it on return.
        /// </summary>
        public Boolean? SupportsTransactions { get { return ManagementObject["SupportsTransactions"] as Boolean?; } set { ManagementObject["SupportsTransactions"] = value; } }


        public __ObjectProviderRegistration(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Return all instances of __ObjectProviderRegistration
        /// </summary>
        public static IList<__ObjectProviderRegistration> GetInstances(String computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<__ObjectProviderRegistration>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            string wmiQLQuery = "select * from __ObjectProviderRegistration";
		    if( ! string.IsNullOrEmpty(filter))
			{
					wmiQLQuery += " where " + filter;
		    }
            ObjectQuery query = new ObjectQuery(wmiQLQuery);
            ManagementObjectSearcher mgmtObjSearcher = new ManagementObjectSearcher(scope, query);
            mgmtObjSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mgmtObj in mgmtObjSearcher.Get())
            {
                retList.Add(new __ObjectProviderRegistration(mgmtObj));
            }
            return retList;
        }
    }
}
