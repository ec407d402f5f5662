/*
 * Wraps WMI instances that associate a storage subsystem with a storage enclosure in
 * Root\Microsoft\Windows\Storage. GetInstances connects, queries and wraps each result. The two
 * string properties read and write straight through the held ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_StorageSubSystemToStorageEnclosure
    {
        public ManagementObject ManagementObject
        {
            get; set;
        }

        public string StorageEnclosure
        {
            // Returns null for an unset or non-string value, since the as cast does not throw.
            get { return ManagementObject["StorageEnclosure"] as string; }
            set { ManagementObject["StorageEnclosure"] = value; }
        }

        public string StorageSubSystem
        {
            get { return ManagementObject["StorageSubSystem"] as string; }
            set { ManagementObject["StorageSubSystem"] = value; }
        }


        public MSFT_StorageSubSystemToStorageEnclosure(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSFT_StorageSubSystemToStorageEnclosure> GetInstances(string computerName = ".",
                                                            string filter = "",
                                                            int connectTimeout = 20)
        {
            List<MSFT_StorageSubSystemToStorageEnclosure> instances = new List<MSFT_StorageSubSystemToStorageEnclosure>();
            
            // The default "." means the local machine's Root\Microsoft\Windows\Storage namespace.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();
            
            var queryString = "select * from MSFT_StorageSubSystemToStorageEnclosure";
            if(!string.IsNullOrEmpty(filter))
            {
                // Non-empty filters are appended verbatim as the where clause.
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // connectTimeout counts minutes here, so passing 1 allows one minute for the
                // search.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    // Each result is cast to ManagementObject and wrapped in the order returned.
                    foreach (var result in results)
                    {
                        instances.Add(new MSFT_StorageSubSystemToStorageEnclosure((ManagementObject)result));
                    }
                }
            }
            // Returns an empty list when no instance matches.
            return instances;
        }

    }
}
