/*
 * Reads MSFT_Volume_Repair_AsyncOutput instances from Root\Microsoft\Windows\Storage on a chosen
 * computer and wraps each one so its Output value is available as a UInt32?. GetInstances
 * connects, queries with an optional where condition and fills a list inside using blocks that
 * dispose the searcher and collection afterwards.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_Volume_Repair_AsyncOutput
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The as cast gives null when Output is null or stored as a type other than UInt32. The
        /// setter changes only the in-memory object.
        /// </summary>
        public System.UInt32? Output { get { return this.ManagementObject["Output"] as System.UInt32?; } set { this.ManagementObject["Output"] = value; } }


        public MSFT_Volume_Repair_AsyncOutput(System.Management.ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<MSFT_Volume_Repair_AsyncOutput> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSFT_Volume_Repair_AsyncOutput> list = new System.Collections.Generic.List<MSFT_Volume_Repair_AsyncOutput>();
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");

            managementScope.Connect();

            string query = "select * from MSFT_Volume_Repair_AsyncOutput";

            if (!String.IsNullOrEmpty(filter))
            {
                // Only a non-empty filter adds a clause, so "Output=0" yields select * from
                // MSFT_Volume_Repair_AsyncOutput where Output=0.
                query += " where " + filter;
            }

            ObjectQuery oQuery = new ObjectQuery(query);

            using (ManagementObjectSearcher search = new ManagementObjectSearcher(managementScope, oQuery))
            {
                // connectTimeout is in minutes here: the default 20 gives a 20-minute query
                // timeout.
                search.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection managementObjectCollection = search.Get())
                {
                    foreach (System.Management.ManagementObject managementObject in managementObjectCollection)
                    {
                        list.Add(new MSFT_Volume_Repair_AsyncOutput(managementObject));
                    }
                }
            }

            return list;
        }

    }
}
