/*
 * Wraps WMI instances that associate a storage subsystem with its replication capabilities in
 * Root\Microsoft\Windows\Storage. GetInstances connects, queries and wraps every result in order.
 * Both properties pass reads and writes through to the held ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_StorageSubSystemToReplicationCapabilities
    {
        /// <summary>
        /// Each property indexes this object directly, so it has to be set first.
        /// </summary>
        public ManagementObject ManagementObject
        {
            get; set;
        }

        public string ReplicationCapabilities
        {
            // The as cast gives null for an unset or non-string value.
            get { return ManagementObject["ReplicationCapabilities"] as string; }
            set { ManagementObject["ReplicationCapabilities"] = value; }
        }

        public string StorageSubSystem
        {
            get { return ManagementObject["StorageSubSystem"] as string; }
            set { ManagementObject["StorageSubSystem"] = value; }
        }


        public MSFT_StorageSubSystemToReplicationCapabilities(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSFT_StorageSubSystemToReplicationCapabilities> GetInstances(string computerName = ".",
                                                            string filter = "",
                                                            int connectTimeout = 20)
        {
            List<MSFT_StorageSubSystemToReplicationCapabilities> instances = new List<MSFT_StorageSubSystemToReplicationCapabilities>();
            
            // Connect runs before the query is built, so a failed connection stops here with an
            // exception.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();
            
            var queryString = "select * from MSFT_StorageSubSystemToReplicationCapabilities";
            if(!string.IsNullOrEmpty(filter))
            {
                // The filter is used as given, so it must be valid WQL.
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // This is the minutes slot of the TimeSpan, so a connectTimeout of 20 means 20
                // minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (var result in results)
                    {
                        instances.Add(new MSFT_StorageSubSystemToReplicationCapabilities((ManagementObject)result));
                    }
                }
            }
            return instances;
        }

    }
}
