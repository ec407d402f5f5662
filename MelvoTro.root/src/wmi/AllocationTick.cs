/*
 * Turns AllocationTick objects from Root\WMI into a list of wrappers through GetInstances. Two
 * UInt32 properties, Allocation and AllocationKind, sit on top of the wrapped ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class AllocationTick
    {
        public ManagementObject ManagementObject { get; set; }
            
        // Constructor
        public AllocationTick(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // All instances of AllocationTick.
        public static IList<AllocationTick> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultsList = new List<AllocationTick>();
            var managementScope = new ManagementScope($"\\\\{computerName}\\Root\\WMI") {};
            // Connect runs before the query is built, so an unreachable machine or namespace
            // throws here, before any search starts.
            managementScope.Connect();
            var queryString = "select * from AllocationTick";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
            // The value counts minutes, so 5 gives a five-minute limit and 0 gives a zero span.
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mgmtObject in managementObjectSearcher.Get())
            {
                resultsList.Add(new AllocationTick(mgmtObject));
            }
            return resultsList;
        }
        
        // Allocation
        public UInt32? Allocation
        {
            get
            {
                // The result is null if the property is empty or stored as something other than a
                // boxed UInt32.
                return ManagementObject["Allocation"] as UInt32?;
            }

            set
            {
                // This changes only the in-memory object. The class never calls Put, so nothing is
                // written back to WMI.
                ManagementObject["Allocation"] = value;
            }
        }
        
        // AllocationKind
        public UInt32? AllocationKind
        {
            get
            {
                return ManagementObject["AllocationKind"] as UInt32?;
            }

            set
            {
                ManagementObject["AllocationKind"] = value;
            }
        }
    }
}
