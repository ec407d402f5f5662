/*
 * Fetches GCStart objects from Root\WMI and wraps them. Count, Depth, Reason and Type are UInt32
 * accessors on the shared ManagementObject, and each reads through an as cast that turns a missing
 * or mistyped value into null. Setters change only the local object, since Put is never called.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class GCStart
    {
        public ManagementObject ManagementObject { get; set; }
            
        // Constructor
        public GCStart(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // All instances of GCStart.
        public static IList<GCStart> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultsList = new List<GCStart>();
            var managementScope = new ManagementScope($"\\\\{computerName}\\Root\\WMI") {};
            managementScope.Connect();
            // The query starts as a fixed select of every property. A filter can add a where
            // clause but never changes the columns.
            var queryString = "select * from GCStart";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is inserted unchanged, so "Depth = 2" becomes select * from
                // GCStart where Depth = 2.
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
            // connectTimeout fills the minutes slot of the TimeSpan, so the default 20 means a
            // 20-minute limit.
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mgmtObject in managementObjectSearcher.Get())
            {
                resultsList.Add(new GCStart(mgmtObject));
            }
            return resultsList;
        }
        
        // Count
        public UInt32? Count
        {
            get
            {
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
        
        // Reason
        public UInt32? Reason
        {
            get
            {
                // The result is null for an absent value, and also for a value not boxed exactly
                // as UInt32.
                return ManagementObject["Reason"] as UInt32?;
            }

            set
            {
                ManagementObject["Reason"] = value;
            }
        }
        
        // Type
        public UInt32? Type
        {
            get
            {
                return ManagementObject["Type"] as UInt32?;
            }

            set
            {
                // Writes go to the wrapped object's property bag and are not committed anywhere
                // here.
                ManagementObject["Type"] = value;
            }
        }
    }
}
