using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Describes an event expression along with other data necessary to receive notifications for those events in WMI.
    /// 
    /// The following syntax is simplified from Managed Object Format (MOF) code and includes all of the class properties defined with qualifiers.
    /// </summary>
    public class __EventFilter
    {
        /// <summary>
        /// local WMI object
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Security ID (in binary form) of the creator of this filter.
        /// </summary>
        public Nullable<byte>[] CreatorSID { get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["CreatorSID"]); } set { ManagementObject["CreatorSID"] = value; } }

        /// <summary>
        /// Indicates permissions for this filter.  Do not use in .Net.
        /// </summary>
        public String EventAccess { get { return ManagementObject["EventAccess"] as String; } set { ManagementObject["EventAccess"] = value; } }

        /// <summary>
        /// Namespace in which the event source is located. Do not use in .Net.
        /// </summary>
        public String EventNamespace { get { return ManagementObject["EventNamespace"] as String; } set { ManagementObject["EventNamespace"] = value; } }

        /// <summary>
        /// Distinguishes the filter from all other filters in the namespace. Must be unique. This property is not case sensitive and is not allowed to have a trailing space, trailing white space, or a trailing "\0x0A" (newline character).Do not use a trailing backslash (\) for this property.
        /// </summary>
        public String Name { get { return ManagementObject["Name"] as String; } set { ManagementObject["Name"] = value; } }

        /// <summary>
        /// This property contains the WQL expression to be used to filter the system events.
        /// </summary>
        public String Query { get { return ManagementObject["Query"] as String; } set { ManagementObject["Query"] = value; } }

        /// <summary>
        /// Query language. Currently, WQL is the only supported language.
        /// </summary>
        public String QueryLanguage { get { return ManagementObject["QueryLanguage"] as String; } set { ManagementObject["QueryLanguage"] = value; } }


        public __EventFilter(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Return all instances of __EventFilter
        /// </summary>
        public static IList<__EventFilter> GetInstances(String computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<__EventFilter>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            string wmiQLQuery = "select * from __EventFilter";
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
                        retList.Add(new __EventFilter(mgmtObj));
                    }
                }
            }
            return retList;
        }
    }
}
