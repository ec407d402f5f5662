/*
 * Lists MSSmBios_Sysid1394List instances from Root\WMI and exposes their Active, Count,
 * InstanceName and List values. GetInstances connects, queries with an optional WQL condition and
 * wraps each returned ManagementObject. Each property reads and writes that object's named value.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Collections;

namespace MelvoTro.root.wmi
{
    public class MSSmBios_Sysid1394List
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public MSSmBios_Sysid1394List(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSSmBios_Sysid1394List> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {

            List<MSSmBios_Sysid1394List> result = new List<MSSmBios_Sysid1394List>();
            var scope = new System.Management.ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            string query_text = "select * from MSSmBios_Sysid1394List";

            if (!string.IsNullOrEmpty(filter))
            {
                query_text += " where " + filter;
            }

            var query = new System.Management.ObjectQuery(query_text);

            var searcher = new System.Management.ManagementObjectSearcher(scope, query);

            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                result.Add(new MSSmBios_Sysid1394List(obj));
            }

            return result;
        }
        public bool? Active
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        /// <summary>
        /// Count comes from the instance itself and is not computed from List, so the two can
        /// disagree after List is changed through its setter.
        /// </summary>
        public uint? Count
        {
            get { return ManagementObject["Count"] as uint?; }
            set { ManagementObject["Count"] = value; }
        }
        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        public object[] List
        {
            // Because of array covariance, an array whose elements are of a reference type passes
            // this cast. A value-type array such as uint[] reads as null instead of throwing.
            get { return ManagementObject["List"] as object[]; }
            set { ManagementObject["List"] = value; }
        }
        
    }
}
