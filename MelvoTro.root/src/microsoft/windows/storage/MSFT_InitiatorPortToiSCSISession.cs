/*
 * Reads MSFT_InitiatorPortToiSCSISession instances from the Root\Microsoft\Windows\Storage
 * namespace of a computer and returns them as wrappers. Each wrapper exposes its InitiatorPort and
 * iSCSISession values as strings taken from its ManagementObject. GetInstances connects, queries
 * with an optional where condition and collects the results into a new list.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_InitiatorPortToiSCSISession
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Both properties use as string, so a missing or non-string value reads as null instead of
        /// throwing.
        /// </summary>
        public string InitiatorPort { get { return this.ManagementObject["InitiatorPort"] as string; } set { this.ManagementObject["InitiatorPort"] = value; } }
        public string iSCSISession { get { return this.ManagementObject["iSCSISession"] as string; } set { this.ManagementObject["iSCSISession"] = value; } }


        public MSFT_InitiatorPortToiSCSISession(System.Management.ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<MSFT_InitiatorPortToiSCSISession> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSFT_InitiatorPortToiSCSISession> list = new System.Collections.Generic.List<MSFT_InitiatorPortToiSCSISession>();
            // The class lives under Root\Microsoft\Windows\Storage, not root\cimv2. The default
            // "." gives \\.\Root\Microsoft\Windows\Storage.
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");

            managementScope.Connect();

            string query = "select * from MSFT_InitiatorPortToiSCSISession";

            if (!String.IsNullOrEmpty(filter))
            {
                // For example, a filter of "InitiatorPort='A'" yields select * from
                // MSFT_InitiatorPortToiSCSISession where InitiatorPort='A'.
                query += " where " + filter;
            }

            ObjectQuery oQuery = new ObjectQuery(query);

            ManagementObjectSearcher search = new ManagementObjectSearcher(managementScope, oQuery);

            // connectTimeout counts minutes here, so 20 means a 20-minute timeout on the query.
            search.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            ManagementObjectCollection managementObjectCollection = search.Get();
            foreach (System.Management.ManagementObject managementObject in managementObjectCollection)
            {
                list.Add(new MSFT_InitiatorPortToiSCSISession(managementObject));
            }

            return list;
        }

    }
}
