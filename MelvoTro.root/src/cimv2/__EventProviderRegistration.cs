using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Instantiates an event provider.
    /// 
    /// Unless otherwise specified, all properties with CIM_REF qualifiers are required.
    /// 
    /// The following syntax is simplified from Managed Object Format (MOF) code and includes all of the class properties defined with qualifiers.
    /// </summary>
    public class __EventProviderRegistration
    {
        /// <summary>
        /// local WMI object
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// This property specifies the types of events provided.
        /// </summary>
        public String[] EventQueryList { get { return ManagementObject["EventQueryList"] as String[]; } set { ManagementObject["EventQueryList"] = value; } }

        /// <summary>
        /// This property specifies the provider object to be registered with WMI.
        /// </summary>
        public string provider { get { return ManagementObject["provider"] as string; } set { ManagementObject["provider"] = value; } }


        public __EventProviderRegistration(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Return all instances of __EventProviderRegistration
        /// </summary>
        public static IList<__EventProviderRegistration> GetInstances(String computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<__EventProviderRegistration>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            string wmiQLQuery = "select * from __EventProviderRegistration";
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
                        retList.Add(new __EventProviderRegistration(mgmtObj));
                    }
                }
            }
            return retList;
        }
    }
}
