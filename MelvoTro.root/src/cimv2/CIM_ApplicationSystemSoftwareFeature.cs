/*
 * Wraps one WMI object of the class CIM_ApplicationSystemSoftwareFeature from the root\cimv2
 * namespace. Its two endpoint properties read and write straight through to that object. The
 * static GetInstances connects to a machine and selects every object of the class, with an
 * optional where clause. It then wraps each returned object in the order the collection gives it.
 */
using System;
using System.Collections.Generic;
using System.Management;


namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// CIM_ApplicationSystemSoftwareFeature
    /// </summary>
    public class CIM_ApplicationSystemSoftwareFeature
    {
        public ManagementObject ManagementObject { get; set; }
        public string GroupComponent
        {
            get
            {
                // The as cast turns a missing or non-string value into null instead of throwing.
                return this.ManagementObject["GroupComponent"] as string;
            }
            set
            {
                // This changes only the object held in memory, since this class makes no Put call
                // to store it.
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
        public CIM_ApplicationSystemSoftwareFeature(ManagementObject obj)
        {
            // The reference is stored as given, with no null check, so a null obj makes every
            // property throw on access.
            this.ManagementObject = obj;
        }
        public static IList<CIM_ApplicationSystemSoftwareFeature> GetInstances(string computerName = ".", string filter = "", Int32 connectTimeout = 20)
        {
            IList<CIM_ApplicationSystemSoftwareFeature> CIM_ApplicationSystemSoftwareFeatureList = new List<CIM_ApplicationSystemSoftwareFeature>();
            // The default computerName "." gives \\.\root\cimv2, the local machine; a host name
            // such as srv1 gives \\srv1\root\cimv2.
            ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            string queryString = @"select * from CIM_ApplicationSystemSoftwareFeature";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(queryString);
            using (ManagementObjectSearcher query = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so
                // the default 20 sets a 20-minute limit on the query, not on Connect.
                query.Options.Timeout = new TimeSpan(0,connectTimeout, 0);
                using (ManagementObjectCollection list = query.Get())
                {
                    foreach (ManagementObject item in list)
                    {
                        CIM_ApplicationSystemSoftwareFeatureList.Add(new CIM_ApplicationSystemSoftwareFeature(item));
                    }
                }
            }
            // With no matches this is an empty list rather than null; the searcher and collection
            // were disposed as their using blocks closed.
            return CIM_ApplicationSystemSoftwareFeatureList;
        }
    }
}
