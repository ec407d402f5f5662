/*
 * Queries the Exceptions class in Root\WMI and returns one wrapper for each object found. The
 * wrapper exposes only the raw ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class Exceptions
    {
        public ManagementObject ManagementObject { get; set; }
            
        // Constructor
        public Exceptions(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // All instances of Exceptions.
        public static IList<Exceptions> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultsList = new List<Exceptions>();
            // With computerName "." the scope path is \\.\Root\WMI, which is the local machine.
            var managementScope = new ManagementScope($"\\\\{computerName}\\Root\\WMI") {};
            managementScope.Connect();
            var queryString = "select * from Exceptions";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
            // The minutes argument carries connectTimeout, so the default of 20 means 20 minutes.
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mgmtObject in managementObjectSearcher.Get())
            {
                resultsList.Add(new Exceptions(mgmtObject));
            }
            return resultsList;
        }
    }
}
