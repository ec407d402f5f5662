/*
 * Wraps __NotifyStatus objects from Root\WMI, exposing only their status code, and loads them from
 * a chosen machine. GetInstances connects, queries with an optional WQL condition and a time limit
 * in minutes, and disposes the searcher and result collection once every result is wrapped.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class __NotifyStatus
    {
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Null when unset or when the stored value is not boxed as UInt32.
        /// </summary>
        public UInt32? StatusCode
        {
            get { return ManagementObject["StatusCode"] as UInt32?; }
			set { ManagementObject["StatusCode"] = value; }
        }




        /// <summary>
        /// Stores the given object by reference.
        /// </summary>
        public __NotifyStatus(ManagementObject obj) {
            ManagementObject = obj;
        }


        /// <summary>
        /// Local machine, no filter and a 20-minute query limit by default; the list is empty when
        /// nothing matches.
        /// </summary>
        public static IList<__NotifyStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var managementObjectList = new List<__NotifyStatus>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Fails here if the host cannot be reached or access is refused.
            managementScope.Connect(); 
            var queryString = "select * from __NotifyStatus";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var objectQuery = new ObjectQuery(queryString);
            // The searcher is disposed at the end of this block, after the loop has finished.
            using (var managementObjectSearcher = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); 
            
                // Results are wrapped and added inside this block, before the collection is
                // disposed.
                using (var managementObjectCollection = managementObjectSearcher.Get())
                {
                    foreach(ManagementObject managementObject in managementObjectCollection)
                    {
                        managementObjectList.Add(new __NotifyStatus(managementObject));
                    }
                }
            }

            return managementObjectList;
        }
    }
}
