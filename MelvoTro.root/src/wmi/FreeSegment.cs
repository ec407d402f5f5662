/*
 * Reads FreeSegment objects from Root\WMI into FreeSegment wrappers. Address then gets and sets
 * that property on the wrapped ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class FreeSegment
    {
        public ManagementObject ManagementObject { get; set; }
            
        // Constructor
        public FreeSegment(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // All instances of FreeSegment.
        public static IList<FreeSegment> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultsList = new List<FreeSegment>();
            var managementScope = new ManagementScope($"\\\\{computerName}\\Root\\WMI") {};
            managementScope.Connect();
            // The class name is fixed, and only the where clause changes with the filter argument.
            var queryString = "select * from FreeSegment";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is used as raw WQL after " where ", so it must already be a valid
                // condition.
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mgmtObject in managementObjectSearcher.Get())
            {
                resultsList.Add(new FreeSegment(mgmtObject));
            }
            return resultsList;
        }
        
        // Address
        public UInt64? Address
        {
            get
            {
                // A missing or non-UInt64 value yields null rather than an exception from the
                // cast.
                return ManagementObject["Address"] as UInt64?;
            }

            set
            {
                ManagementObject["Address"] = value;
            }
        }
    }
}
