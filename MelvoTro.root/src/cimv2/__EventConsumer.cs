using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Describes an event consumer in WMI. This class is a subclass (or derived class) of __IndicationRelated and inherits all its properties.
    /// 
    /// The following syntax is simplified from Managed Object Format (MOF) code and includes all of the class properties defined with qualifiers.
    /// </summary>
    public class __EventConsumer
    {
        /// <summary>
        /// local WMI object
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Security ID (in binary form) of the creator of this consumer.
        /// </summary>
        public Nullable<byte>[] CreatorSID { get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["CreatorSID"]); } set { ManagementObject["CreatorSID"] = value; } }

        /// <summary>
        /// Name of the machine from which events are forwarded?
        /// </summary>
        public String MachineName { get { return ManagementObject["MachineName"] as String; } set { ManagementObject["MachineName"] = value; } }

        /// <summary>
        /// Number of events that can be queued for processing by this consumer.
        /// </summary>
        public UInt32? MaximumQueueSize { get { return ManagementObject["MaximumQueueSize"] as UInt32?; } set { ManagementObject["MaximumQueueSize"] = value; } }


        public __EventConsumer(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Return all instances of __EventConsumer
        /// </summary>
        public static IList<__EventConsumer> GetInstances(String computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<__EventConsumer>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            string wmiQLQuery = "select * from __EventConsumer";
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
                        retList.Add(new __EventConsumer(mgmtObj));
                    }
                }
            }
            return retList;
        }
    }
}
