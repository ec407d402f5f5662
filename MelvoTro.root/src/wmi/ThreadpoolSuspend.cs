/*
 * Lists ThreadpoolSuspend objects from Root\WMI and wraps each one. Unlike the plain loop pattern,
 * the searcher and its result collection sit in using blocks, so both are disposed once the loop
 * ends or throws.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class ThreadpoolSuspend
    {
        public ManagementObject ManagementObject { get; set; }
            
        // Constructor
        public ThreadpoolSuspend(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // All instances of ThreadpoolSuspend.
        public static IList<ThreadpoolSuspend> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultsList = new List<ThreadpoolSuspend>();
            var managementScope = new ManagementScope($"\\\\{computerName}\\Root\\WMI") {};
            managementScope.Connect();
            // Without a filter, this select returns every ThreadpoolSuspend object.
            var queryString = "select * from ThreadpoolSuspend";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            using (var managementObjectSearcher = new ManagementObjectSearcher(managementScope, query))
            {
                managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // The collection is disposed when this block exits, after every object has been
                // wrapped into resultsList.
                using (var managementObjectCollection = managementObjectSearcher.Get())
                {
                    foreach (ManagementObject mgmtObject in managementObjectCollection)
                    {
                        resultsList.Add(new ThreadpoolSuspend(mgmtObject));
                    }
                }
            }
            // The list, empty if nothing matched, is returned after both using blocks have closed.
            return resultsList;
        }
    }
}
