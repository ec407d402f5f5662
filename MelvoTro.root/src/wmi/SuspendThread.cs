/*
 * Fetches SuspendThread objects from Root\WMI into wrappers. CPUUtil and TID expose UInt32 values
 * on each underlying ManagementObject, with null for missing or mistyped values.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class SuspendThread
    {
        public ManagementObject ManagementObject { get; set; }
            
        // Constructor
        public SuspendThread(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // All instances of SuspendThread.
        public static IList<SuspendThread> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultsList = new List<SuspendThread>();
            var managementScope = new ManagementScope($"\\\\{computerName}\\Root\\WMI") {};
            managementScope.Connect();
            var queryString = "select * from SuspendThread";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter goes after " where " unchanged, so it must be a complete WQL
                // condition.
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
            // The default of 20 minutes applies unless the caller passes another value.
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mgmtObject in managementObjectSearcher.Get())
            {
                resultsList.Add(new SuspendThread(mgmtObject));
            }
            return resultsList;
        }
        
        // CPUUtil
        public UInt32? CPUUtil
        {
            get
            {
                // The result is null when CPUUtil is absent or stored as a non-UInt32 type.
                return ManagementObject["CPUUtil"] as UInt32?;
            }

            set
            {
                ManagementObject["CPUUtil"] = value;
            }
        }
        
        // TID
        public UInt32? TID
        {
            get
            {
                return ManagementObject["TID"] as UInt32?;
            }

            set
            {
                // This changes only the wrapped object, since Put is never called.
                ManagementObject["TID"] = value;
            }
        }
    }
}
