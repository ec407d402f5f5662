/*
 * Collects GCEnd objects from Root\WMI and wraps each one. Count and Depth read and write UInt32
 * values on the wrapped ManagementObject, and changes stay local because Put is never called.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class GCEnd
    {
        public ManagementObject ManagementObject { get; set; }
            
        // Constructor
        public GCEnd(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // All instances of GCEnd.
        public static IList<GCEnd> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultsList = new List<GCEnd>();
            var managementScope = new ManagementScope($"\\\\{computerName}\\Root\\WMI") {};
            managementScope.Connect();
            // Without a filter, the query returns every GCEnd object the namespace reports.
            var queryString = "select * from GCEnd";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
            // TimeSpan(0, connectTimeout, 0) sets minutes, so 20 means twenty minutes.
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mgmtObject in managementObjectSearcher.Get())
            {
                resultsList.Add(new GCEnd(mgmtObject));
            }
            return resultsList;
        }
        
        // Count
        public UInt32? Count
        {
            get
            {
                // The as cast gives null for an absent value, and also when the stored value is
                // not exactly a boxed UInt32.
                return ManagementObject["Count"] as UInt32?;
            }

            set
            {
                ManagementObject["Count"] = value;
            }
        }
        
        // Depth
        public UInt32? Depth
        {
            get
            {
                return ManagementObject["Depth"] as UInt32?;
            }

            set
            {
                ManagementObject["Depth"] = value;
            }
        }
    }
}
