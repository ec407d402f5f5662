using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// This class is used to register an extrinsic event consumer provider.
    /// 
    /// All properties with CIM_REF qualifiers are required.
    /// 
    /// The following syntax is simplified from Managed Object Format (MOF) code and includes all of the class properties defined with qualifiers.
    /// </summary>
    public class __EventConsumerProviderRegistration
    {
        /// <summary>
        /// local WMI object
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// This property indicates the event consumers supported by this provider.WMI creates instances of the classes supported by this provider by calling the FindConsumer function on the provider.
        /// </summary>
        public String[] ConsumerClassNames { get { return ManagementObject["ConsumerClassNames"] as String[]; } set { ManagementObject["ConsumerClassNames"] = value; } }

        /// <summary>
        /// This property specifies the provider object to be registered with WMI.
        /// </summary>
        public string provider { get { return ManagementObject["provider"] as string; } set { ManagementObject["provider"] = value; } }


        public __EventConsumerProviderRegistration(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Return all instances of __EventConsumerProviderRegistration
        /// </summary>
        public static IList<__EventConsumerProviderRegistration> GetInstances(String computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<__EventConsumerProviderRegistration>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            string wmiQLQuery = "select * from __EventConsumerProviderRegistration";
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
                        retList.Add(new __EventConsumerProviderRegistration(mgmtObj));
                    }
                }
            }
            return retList;
        }
    }
}
