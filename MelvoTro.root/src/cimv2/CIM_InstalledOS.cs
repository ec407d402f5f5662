/*
 * Wraps one CIM_InstalledOS object from root\cimv2, exposing two string component properties and a
 * nullable boolean PrimaryOS. Every property reads and writes straight through to the wrapped
 * object. GetInstances connects to a machine and selects the class, with an optional where clause.
 * It returns one wrapper per result.
 */
using System;
using System.Collections.Generic;
using System.Management;


namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// CIM_InstalledOS
    /// </summary>
    public class CIM_InstalledOS
    {
        public ManagementObject ManagementObject { get; set; }
        public string GroupComponent
        {
            get
            {
                // A missing or non-string value comes back as null.
                return this.ManagementObject["GroupComponent"] as string;
            }
            set
            {
                // Only the in-memory object changes; this class never calls Put.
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
        /// <summary>
        /// PrimaryOS (bool)
        /// </summary>
        public bool? PrimaryOS
        {
            get
            {
                // The as bool? cast gives null when the value is unset or is not a boolean, so
                // callers must handle three states: true, false and null.
                return this.ManagementObject["PrimaryOS"] as bool?;
            }
            set
            {
                // Assigning null stores null into the property.
                this.ManagementObject["PrimaryOS"] = value;
            }
        }
        public CIM_InstalledOS(ManagementObject obj)
        {
            // The reference is stored without a null check, so a null obj makes property access
            // throw.
            this.ManagementObject = obj;
        }
        public static IList<CIM_InstalledOS> GetInstances(string computerName = ".", string filter = "", Int32 connectTimeout = 20)
        {
            IList<CIM_InstalledOS> CIM_InstalledOSList = new List<CIM_InstalledOS>();
            ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            string queryString = @"select * from CIM_InstalledOS";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim, so for a filter F the query becomes "select *
                // from CIM_InstalledOS where F".
                queryString += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher query = new ManagementObjectSearcher(managementScope, objectQuery);
            // connectTimeout counts minutes here: 20 gives a 20-minute query limit.
            query.Options.Timeout = new TimeSpan(0,connectTimeout, 0);
            ManagementObjectCollection list = query.Get();
            foreach (ManagementObject item in list)
            {
                CIM_InstalledOSList.Add(new CIM_InstalledOS(item));
            }
            // The list is empty, never null, when there are no matches.
            return CIM_InstalledOSList;
        }
    }
}
