/*
 * Gives typed access to Win32_PrivilegesStatus objects in Root\WMI, which list the privileges an
 * operation required and those that were missing, and loads them from a chosen machine.
 * GetInstances connects, selects from the class with an optional WQL condition and a time limit in
 * minutes, and wraps each result. Properties read and write the wrapped object by name.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class Win32_PrivilegesStatus
    {
        /// <summary>
        /// Backing object for all properties; it must be set before they are used.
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


        /// <summary>
        /// Comes back as null unless WMI stores a string array.
        /// </summary>
        public string[] PrivilegesNotHeld
        {
            get { return ManagementObject["PrivilegesNotHeld"] as string[]; }
			set { ManagementObject["PrivilegesNotHeld"] = value; }
        }


        /// <summary>
        /// Read the same way as PrivilegesNotHeld, so it is null when unset.
        /// </summary>
        public string[] PrivilegesRequired
        {
            get { return ManagementObject["PrivilegesRequired"] as string[]; }
			set { ManagementObject["PrivilegesRequired"] = value; }
        }


        public string ProviderName
        {
            get { return ManagementObject["ProviderName"] as string; }
			set { ManagementObject["ProviderName"] = value; }
        }


        /// <summary>
        /// Null when unset or when the value is boxed as a type other than UInt32.
        /// </summary>
        public UInt32? StatusCode
        {
            get { return ManagementObject["StatusCode"] as UInt32?; }
			set { ManagementObject["StatusCode"] = value; }
        }




        /// <summary>
        /// Stores the given object without checking its class.
        /// </summary>
        public Win32_PrivilegesStatus(ManagementObject obj) {
            ManagementObject = obj;
        }


        /// <summary>
        /// Defaults: local machine, no filter, 20-minute query limit; an empty list means no
        /// instance matched.
        /// </summary>
        public static IList<Win32_PrivilegesStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var managementObjectList = new List<Win32_PrivilegesStatus>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connecting first makes access or network failures throw before querying.
            managementScope.Connect(); 
            var queryString = "select * from Win32_PrivilegesStatus";
            if (!string.IsNullOrEmpty(filter))
            {
                // For filter "StatusCode = 0" the query becomes "select * from
                // Win32_PrivilegesStatus where StatusCode = 0".
                queryString += " where " + filter;
            }

            var objectQuery = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, objectQuery);
            // connectTimeout is used as minutes on the query itself.
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); 
            
            foreach(ManagementObject managementObject in managementObjectSearcher.Get())
            {
                managementObjectList.Add(new Win32_PrivilegesStatus(managementObject));
            }

            return managementObjectList;
        }
    }
}
