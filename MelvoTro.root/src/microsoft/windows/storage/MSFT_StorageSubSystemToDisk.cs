/*
 * Wraps WMI instances that associate a storage subsystem with a disk in
 * Root\Microsoft\Windows\Storage. GetInstances connects, queries and wraps each result. The two
 * string properties read and write straight through the held ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_StorageSubSystemToDisk
    {
        public ManagementObject ManagementObject
        {
            get; set;
        }

        public string Disk
        {
            // Returns null when the value is unset or not a string, rather than throwing.
            get { return ManagementObject["Disk"] as string; }
            set { ManagementObject["Disk"] = value; }
        }

        public string StorageSubSystem
        {
            get { return ManagementObject["StorageSubSystem"] as string; }
            set { ManagementObject["StorageSubSystem"] = value; }
        }


        public MSFT_StorageSubSystemToDisk(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSFT_StorageSubSystemToDisk> GetInstances(string computerName = ".",
                                                            string filter = "",
                                                            int connectTimeout = 20)
        {
            List<MSFT_StorageSubSystemToDisk> instances = new List<MSFT_StorageSubSystemToDisk>();
            
            // With the default "." the scope points at the local machine.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();
            
            var queryString = "select * from MSFT_StorageSubSystemToDisk";
            if(!string.IsNullOrEmpty(filter))
            {
                // An empty or null filter skips the where clause entirely.
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // connectTimeout is read as minutes, so 3 gives the search a 3-minute limit.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The searcher and results are disposed only after every result has been wrapped
                // and added.
                using (var results = searcher.Get())
                {
                    foreach (var result in results)
                    {
                        instances.Add(new MSFT_StorageSubSystemToDisk((ManagementObject)result));
                    }
                }
            }
            return instances;
        }

    }
}
