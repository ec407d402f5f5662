using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// This class is used to register a property provider. An instance of this class statically registers a new instance of PropertySource as well as one instance of PropertyProvider for every __PropertyProviderRegistration instance.
    /// All properties with CIM_REF qualifiers are required. When calling Enum, you can specify the namespace or machine name to get back a filtered list of property providers, just as with other providers.
    /// 
    /// The following syntax is simplified from Managed Object Format (MOF) code and includes all of the class properties defined with qualifiers.
    /// </summary>
    public class __PropertyProviderRegistration
    {
        /// <summary>
        /// local WMI object
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// This property specifies the provider object to be registered with WMI.
        /// </summary>
        public string provider { get { return ManagementObject["provider"] as string; } set { ManagementObject["provider"] = value; } }

        /// <summary>
        /// This property indicates that the provider supports get requests to obtain property values when set to 'TRUE'.
        /// </summary>
        public Boolean? SupportsGet { get { return ManagementObject["SupportsGet"] as Boolean?; } set { ManagementObject["SupportsGet"] = value; } }

        /// <summary>
        /// This property indicates that the provider supports put requests to send property values when set to 'TRUE'.
        /// </summary>
        public Boolean? SupportsPut { get { return ManagementObject["SupportsPut"] as Boolean?; } set { ManagementObject["SupportsPut"] = value; } }


        public __PropertyProviderRegistration(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Return all instances of __PropertyProviderRegistration
        /// </summary>
        public static IList<__PropertyProviderRegistration> GetInstances(String computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<__PropertyProviderRegistration>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            string wmiQLQuery = "select * from __PropertyProviderRegistration";
		    if( ! string.IsNullOrEmpty(filter))
			{
					wmiQLQuery += " where " + filter;
		    }
            ObjectQuery query = new ObjectQuery(wmiQLQuery);
            ManagementObjectSearcher mgmtObjSearcher = new ManagementObjectSearcher(scope, query);
            mgmtObjSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mgmtObj in mgmtObjSearcher.Get())
            {
                retList.Add(new __PropertyProviderRegistration(mgmtObj));
            }
            return retList;
        }
    }
}
