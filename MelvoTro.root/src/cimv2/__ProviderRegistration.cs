using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Represents a provider in the system and is used to register a NetProvider. WMI uses this class to create a new NetProvider for each provider listed.
    /// 
    /// The following syntax is simplified from Managed Object Format (MOF) code and includes only the properties defined with the [key] qualifier.
    /// </summary>
    public class __ProviderRegistration
    {
        /// <summary>
        /// local WMI object
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// This property specifies the provider object to be registered with WMI.
        /// </summary>
        public string provider { get { return ManagementObject["provider"] as string; } set { ManagementObject["provider"] = value; } }


        public __ProviderRegistration(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Return all instances of __ProviderRegistration
        /// </summary>
        public static IList<__ProviderRegistration> GetInstances(String computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<__ProviderRegistration>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            string wmiQLQuery = "select * from __ProviderRegistration";
		    if( ! string.IsNullOrEmpty(filter))
			{
					wmiQLQuery += " where " + filter;
		    }
            ObjectQuery query = new ObjectQuery(wmiQLQuery);
            ManagementObjectSearcher mgmtObjSearcher = new ManagementObjectSearcher(scope, query);
            mgmtObjSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mgmtObj in mgmtObjSearcher.Get())
            {
                retList.Add(new __ProviderRegistration(mgmtObj));
            }
            return retList;
        }
    }
}
