using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// Wraps __SecurityRelatedClass objects from Root\WMI with no typed properties; callers read
    /// values from ManagementObject directly. GetInstances connects, queries with an optional WQL
    /// condition under a time limit in minutes, and returns one wrapper per result.
    /// </summary>
    public class __SecurityRelatedClass
    {
        /// <summary>
        /// The only access to the instance's data, since this class defines no typed properties.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        



        public __SecurityRelatedClass(ManagementObject obj) {
            ManagementObject = obj;
        }


        /// <summary>
        /// Defaults query the local machine with no filter and a 20-minute query limit; no matches
        /// give an empty list.
        /// </summary>
        public static IList<__SecurityRelatedClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var managementObjectList = new List<__SecurityRelatedClass>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connection failures throw before the query is built.
            managementScope.Connect(); 
            var queryString = "select * from __SecurityRelatedClass";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var objectQuery = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, objectQuery);
            // connectTimeout is counted in minutes and applies to the query.
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); 
            
            foreach(ManagementObject managementObject in managementObjectSearcher.Get())
            {
                managementObjectList.Add(new __SecurityRelatedClass(managementObject));
            }

            return managementObjectList;
        }
    }
}
