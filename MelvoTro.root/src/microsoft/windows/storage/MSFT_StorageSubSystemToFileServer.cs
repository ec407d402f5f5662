/*
 * Fetches MSFT_StorageSubSystemToFileServer instances from Root\Microsoft\Windows\Storage on a
 * local or remote computer and exposes each instance's FileServer and StorageSubSystem values as
 * strings. GetInstances connects, runs a WQL select with an optional condition and wraps every
 * result. It disposes the searcher and collection through using blocks before returning the list.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_StorageSubSystemToFileServer
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Getters return null for a missing or non-string value. Setters change only the in-memory
        /// object.
        /// </summary>
        public string FileServer { get { return this.ManagementObject["FileServer"] as string; } set { this.ManagementObject["FileServer"] = value; } }
        public string StorageSubSystem { get { return this.ManagementObject["StorageSubSystem"] as string; } set { this.ManagementObject["StorageSubSystem"] = value; } }


        public MSFT_StorageSubSystemToFileServer(System.Management.ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<MSFT_StorageSubSystemToFileServer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSFT_StorageSubSystemToFileServer> list = new System.Collections.Generic.List<MSFT_StorageSubSystemToFileServer>();
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");

            managementScope.Connect();

            string query = "select * from MSFT_StorageSubSystemToFileServer";

            if (!String.IsNullOrEmpty(filter))
            {
                // A filter of "FileServer='X'" produces select * from
                // MSFT_StorageSubSystemToFileServer where FileServer='X'. An empty filter adds
                // nothing.
                query += " where " + filter;
            }

            ObjectQuery oQuery = new ObjectQuery(query);

            using (ManagementObjectSearcher search = new ManagementObjectSearcher(managementScope, oQuery))
            {
                // The timeout is measured in minutes, so the default gives 20 minutes.
                search.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection managementObjectCollection = search.Get())
                {
                    foreach (System.Management.ManagementObject managementObject in managementObjectCollection)
                    {
                        list.Add(new MSFT_StorageSubSystemToFileServer(managementObject));
                    }
                }
            }

            return list;
        }

    }
}
