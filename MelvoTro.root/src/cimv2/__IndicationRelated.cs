using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// This abstract class defines an association between an indication and any other element with which the indication is related (such as an event consumer, event producer, or event provider). In a CIM schema, element associations are defined between instances of classes in an element and any other elements that are related to the element. __IndicationRelated is subclassed by elements that represent instances that are related to indications.
    /// </summary>
    public class __IndicationRelated
    {
        /// <summary>
        /// local WMI object
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        // **** No declared properties for this class ****
        

        public __IndicationRelated(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Return all instances of __IndicationRelated
        /// </summary>
        public static IList<__IndicationRelated> GetInstances(String computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<__IndicationRelated>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            string wmiQLQuery = "select * from __IndicationRelated";
		    if( ! string.IsNullOrEmpty(filter))
			{
					wmiQLQuery += " where " + filter;
		    }
            ObjectQuery query = new ObjectQuery(wmiQLQuery);
            ManagementObjectSearcher mgmtObjSearcher = new ManagementObjectSearcher(scope, query);
            mgmtObjSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mgmtObj in mgmtObjSearcher.Get())
            {
                retList.Add(new __IndicationRelated(mgmtObj));
            }
            return retList;
        }
    }
}
