/*
 * Gives typed access to __ExtendedStatus objects in Root\WMI and loads them from a chosen machine.
 * GetInstances connects, selects from the class with an optional WQL condition and a time limit in
 * minutes, and wraps each returned object. Properties read and write that object by name.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class __ExtendedStatus
    {
        /// <summary>
        /// Every property reads through this object, so it must be non-null.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
			set { ManagementObject["Description"] = value; }
        }


        public string Operation
        {
            get { return ManagementObject["Operation"] as string; }
			set { ManagementObject["Operation"] = value; }
        }


        public string ParameterInfo
        {
            get { return ManagementObject["ParameterInfo"] as string; }
			set { ManagementObject["ParameterInfo"] = value; }
        }


        public string ProviderName
        {
            get { return ManagementObject["ProviderName"] as string; }
			set { ManagementObject["ProviderName"] = value; }
        }


        /// <summary>
        /// Reads null both when unset and when WMI boxes the value as a type other than UInt32.
        /// </summary>
        public UInt32? StatusCode
        {
            get { return ManagementObject["StatusCode"] as UInt32?; }
			set { ManagementObject["StatusCode"] = value; }
        }




        /// <summary>
        /// Keeps the object by reference with no check of its class.
        /// </summary>
        public __ExtendedStatus(ManagementObject obj) {
            ManagementObject = obj;
        }


        /// <summary>
        /// With the defaults it queries the local machine, unfiltered, for up to 20 minutes; no
        /// results give an empty list.
        /// </summary>
        public static IList<__ExtendedStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var managementObjectList = new List<__ExtendedStatus>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connection and access errors throw here, before the query exists.
            managementScope.Connect(); 
            var queryString = "select * from __ExtendedStatus";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended as WQL text without change.
                queryString += " where " + filter;
            }

            var objectQuery = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, objectQuery);
            // The TimeSpan's middle argument is minutes, so 20 means twenty minutes.
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); 
            
            foreach(ManagementObject managementObject in managementObjectSearcher.Get())
            {
                managementObjectList.Add(new __ExtendedStatus(managementObject));
            }

            return managementObjectList;
        }
    }
}
