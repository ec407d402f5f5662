/*
 * Wraps SuspendEEBegin objects from Root\WMI. GetInstances queries and wraps them, and GcCount and
 * Reason are UInt32 accessors over the wrapped ManagementObject's properties.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class SuspendEEBegin
    {
        public ManagementObject ManagementObject { get; set; }
            
        // Constructor
        public SuspendEEBegin(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // All instances of SuspendEEBegin.
        public static IList<SuspendEEBegin> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultsList = new List<SuspendEEBegin>();
            var managementScope = new ManagementScope($"\\\\{computerName}\\Root\\WMI") {};
            managementScope.Connect();
            var queryString = "select * from SuspendEEBegin";
            if (!string.IsNullOrEmpty(filter))
            {
                // A non-empty filter like "Reason = 1" yields select * from SuspendEEBegin where
                // Reason = 1.
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
            // connectTimeout is interpreted as minutes by this TimeSpan constructor.
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mgmtObject in managementObjectSearcher.Get())
            {
                resultsList.Add(new SuspendEEBegin(mgmtObject));
            }
            return resultsList;
        }
        
        // GcCount
        public UInt32? GcCount
        {
            get
            {
                // Null comes back if GcCount is empty or holds a type other than UInt32.
                return ManagementObject["GcCount"] as UInt32?;
            }

            set
            {
                ManagementObject["GcCount"] = value;
            }
        }
        
        // Reason
        public UInt32? Reason
        {
            get
            {
                return ManagementObject["Reason"] as UInt32?;
            }

            set
            {
                // This assigns the value locally. Nothing here commits it to WMI.
                ManagementObject["Reason"] = value;
            }
        }
    }
}
