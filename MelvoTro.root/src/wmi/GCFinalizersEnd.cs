/*
 * Wraps GCFinalizersEnd objects from Root\WMI. GetInstances runs the query and builds the list,
 * and Count reads or writes the matching UInt32 property on each wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class GCFinalizersEnd
    {
        public ManagementObject ManagementObject { get; set; }
            
        // Constructor
        public GCFinalizersEnd(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // All instances of GCFinalizersEnd.
        public static IList<GCFinalizersEnd> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultsList = new List<GCFinalizersEnd>();
            var managementScope = new ManagementScope($"\\\\{computerName}\\Root\\WMI") {};
            managementScope.Connect();
            var queryString = "select * from GCFinalizersEnd";
            if (!string.IsNullOrEmpty(filter))
            {
                // A non-empty filter such as "Count > 0" gives select * from GCFinalizersEnd where
                // Count > 0.
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mgmtObject in managementObjectSearcher.Get())
            {
                resultsList.Add(new GCFinalizersEnd(mgmtObject));
            }
            return resultsList;
        }
        
        // Count
        public UInt32? Count
        {
            get
            {
                // This returns null when the property holds no value or a type other than UInt32.
                return ManagementObject["Count"] as UInt32?;
            }

            set
            {
                // Assigning null stores null in the property. The change stays in memory because
                // Put is never called.
                ManagementObject["Count"] = value;
            }
        }
    }
}
