/*
 * Lists MSFT_StorageSubSystemToInitiatorId instances from Root\Microsoft\Windows\Storage on a
 * chosen computer and exposes each one's InitiatorId and StorageSubSystem values as strings.
 * GetInstances connects explicitly, builds the WQL text with an optional where part, runs the
 * search and wraps each ManagementObject in order. The searcher and the collection are disposed by
 * using blocks once the list is filled.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_StorageSubSystemToInitiatorId
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Each getter returns null when the value is absent or not a string. Each setter writes
        /// only to the in-memory ManagementObject.
        /// </summary>
        public string InitiatorId { get { return this.ManagementObject["InitiatorId"] as string; } set { this.ManagementObject["InitiatorId"] = value; } }
        public string StorageSubSystem { get { return this.ManagementObject["StorageSubSystem"] as string; } set { this.ManagementObject["StorageSubSystem"] = value; } }


        public MSFT_StorageSubSystemToInitiatorId(System.Management.ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<MSFT_StorageSubSystemToInitiatorId> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSFT_StorageSubSystemToInitiatorId> list = new System.Collections.Generic.List<MSFT_StorageSubSystemToInitiatorId>();
            // For computer SRV1 the scope becomes \\SRV1\Root\Microsoft\Windows\Storage.
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");

            managementScope.Connect();

            string query = "select * from MSFT_StorageSubSystemToInitiatorId";

            if (!String.IsNullOrEmpty(filter))
            {
                // A null or empty filter means no where clause. Otherwise, "InitiatorId='I'"
                // yields select * from MSFT_StorageSubSystemToInitiatorId where InitiatorId='I'.
                query += " where " + filter;
            }

            ObjectQuery oQuery = new ObjectQuery(query);

            using (ManagementObjectSearcher search = new ManagementObjectSearcher(managementScope, oQuery))
            {
                // The value is read as minutes, so the default is a 20-minute timeout.
                search.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection managementObjectCollection = search.Get())
                {
                    foreach (System.Management.ManagementObject managementObject in managementObjectCollection)
                    {
                        list.Add(new MSFT_StorageSubSystemToInitiatorId(managementObject));
                    }
                }
            }

            return list;
        }

    }

}
