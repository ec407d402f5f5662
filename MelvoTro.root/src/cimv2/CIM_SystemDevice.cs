/*
 * Holds one CIM_SystemDevice WMI object and exposes its two component properties as strings tied
 * directly to it. GetInstances connects to \\computerName\root\cimv2 and selects the class, with
 * an optional where clause. It returns a list holding one wrapper per result.
 */
using System;
using System.Collections.Generic;
using System.Management;


namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// CIM_SystemDevice
    /// </summary>
    public class CIM_SystemDevice
    {
        public ManagementObject ManagementObject { get; set; }
        public string GroupComponent
        {
            get
            {
                // The value reads as null when it is missing or not a string.
                return this.ManagementObject["GroupComponent"] as string;
            }
            set
            {
                // Only the in-memory copy changes; no Put is made.
                this.ManagementObject["GroupComponent"] = value;
            }
        }
        public string PartComponent
        {
            get
            {
                return this.ManagementObject["PartComponent"] as string;
            }
            set
            {
                this.ManagementObject["PartComponent"] = value;
            }
        }
        public CIM_SystemDevice(ManagementObject obj)
        {
            // A null obj is accepted here but makes every property throw later.
            this.ManagementObject = obj;
        }
        public static IList<CIM_SystemDevice> GetInstances(string computerName = ".", string filter = "", Int32 connectTimeout = 20)
        {
            IList<CIM_SystemDevice> CIM_SystemDeviceList = new List<CIM_SystemDevice>();
            ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting first means an unreachable machine fails before the query is built.
            managementScope.Connect();
            string queryString = @"select * from CIM_SystemDevice";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is appended exactly as given.
                queryString += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher query = new ManagementObjectSearcher(managementScope, objectQuery);
            // The unit is minutes: the default 20 is 00:20:00.
            query.Options.Timeout = new TimeSpan(0,connectTimeout, 0);
            ManagementObjectCollection list = query.Get();
            foreach (ManagementObject item in list)
            {
                CIM_SystemDeviceList.Add(new CIM_SystemDevice(item));
            }
            // The result is empty, not null, when nothing matches.
            return CIM_SystemDeviceList;
        }
    }
}
