/*
 * Returns the MSFT_StorageSubSystemToVirtualDisk instances from Root\Microsoft\Windows\Storage on
 * a given computer as wrappers whose StorageSubSystem and VirtualDisk properties read strings from
 * the held ManagementObject. GetInstances connects, appends an optional WQL condition, runs the
 * search and wraps each result in the order returned.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_StorageSubSystemToVirtualDisk
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// A missing or non-string value reads as null, and setting a value changes only the
        /// in-memory object.
        /// </summary>
        public string StorageSubSystem { get { return this.ManagementObject["StorageSubSystem"] as string; } set { this.ManagementObject["StorageSubSystem"] = value; } }
        public string VirtualDisk { get { return this.ManagementObject["VirtualDisk"] as string; } set { this.ManagementObject["VirtualDisk"] = value; } }


        public MSFT_StorageSubSystemToVirtualDisk(System.Management.ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<MSFT_StorageSubSystemToVirtualDisk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSFT_StorageSubSystemToVirtualDisk> list = new System.Collections.Generic.List<MSFT_StorageSubSystemToVirtualDisk>();
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");

            // An unreachable computer or missing namespace makes Connect fail before any query is
            // run.
            managementScope.Connect();

            string query = "select * from MSFT_StorageSubSystemToVirtualDisk";

            if (!String.IsNullOrEmpty(filter))
            {
                // For example, "VirtualDisk='V'" gives select * from
                // MSFT_StorageSubSystemToVirtualDisk where VirtualDisk='V'.
                query += " where " + filter;
            }

            ObjectQuery oQuery = new ObjectQuery(query);

            ManagementObjectSearcher search = new ManagementObjectSearcher(managementScope, oQuery);

            // The search timeout is connectTimeout minutes, 20 by default.
            search.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            ManagementObjectCollection managementObjectCollection = search.Get();
            foreach (System.Management.ManagementObject managementObject in managementObjectCollection)
            {
                list.Add(new MSFT_StorageSubSystemToVirtualDisk(managementObject));
            }

            return list;
        }

    }
}
