/*
 * Wraps a CIM_CollectionOfSensors object from root\cimv2 and maps GroupComponent and PartComponent
 * onto that object's properties of the same names. GetInstances first connects to the given
 * machine. It then builds a WQL select with an optional where clause, runs it and returns one
 * wrapper per result.
 */
using System;
using System.Collections.Generic;
using System.Management;


namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// CIM_CollectionOfSensors
    /// </summary>
    public class CIM_CollectionOfSensors
    {
        public ManagementObject ManagementObject { get; set; }
        public string GroupComponent
        {
            get
            {
                // A null or non-string property value reads as null.
                return this.ManagementObject["GroupComponent"] as string;
            }
            set
            {
                // The new value lives only in this in-memory object until something stores it.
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
        public CIM_CollectionOfSensors(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        public static IList<CIM_CollectionOfSensors> GetInstances(string computerName = ".", string filter = "", Int32 connectTimeout = 20)
        {
            IList<CIM_CollectionOfSensors> CIM_CollectionOfSensorsList = new List<CIM_CollectionOfSensors>();
            // The "." default targets the local machine's root\cimv2 namespace.
            ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            string queryString = @"select * from CIM_CollectionOfSensors";
            // A null or empty filter leaves the query unfiltered; otherwise the filter text is
            // appended after " where " exactly as passed.
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher query = new ManagementObjectSearcher(managementScope, objectQuery);
            // The middle argument is minutes, so the default connectTimeout of 20 limits the query
            // to 20 minutes.
            query.Options.Timeout = new TimeSpan(0,connectTimeout, 0);
            ManagementObjectCollection list = query.Get();
            foreach (ManagementObject item in list)
            {
                CIM_CollectionOfSensorsList.Add(new CIM_CollectionOfSensors(item));
            }
            // The list is empty, not null, when nothing matches.
            return CIM_CollectionOfSensorsList;
        }
    }
}
