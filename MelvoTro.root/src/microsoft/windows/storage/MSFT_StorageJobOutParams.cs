/*
 * Queries MSFT_StorageJobOutParams instances from Root\Microsoft\Windows\Storage on a chosen
 * computer and wraps each in an object that carries only the raw ManagementObject. The searcher
 * and collection are disposed by using blocks after the results have been copied into the returned
 * list.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_StorageJobOutParams
    {
        public System.Management.ManagementObject ManagementObject { get; set; }


        public MSFT_StorageJobOutParams(System.Management.ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<MSFT_StorageJobOutParams> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSFT_StorageJobOutParams> list = new System.Collections.Generic.List<MSFT_StorageJobOutParams>();
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");

            managementScope.Connect();

            string query = "select * from MSFT_StorageJobOutParams";

            if (!String.IsNullOrEmpty(filter))
            {
                // The filter must already be valid WQL: "X=1" yields select * from
                // MSFT_StorageJobOutParams where X=1. Null or empty adds no clause.
                query += " where " + filter;
            }

            ObjectQuery oQuery = new ObjectQuery(query);

            using (ManagementObjectSearcher search = new ManagementObjectSearcher(managementScope, oQuery))
            {
                // The timeout is set in minutes, so 20 becomes a TimeSpan of 20 minutes.
                search.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection managementObjectCollection = search.Get())
                {
                    foreach (System.Management.ManagementObject managementObject in managementObjectCollection)
                    {
                        list.Add(new MSFT_StorageJobOutParams(managementObject));
                    }
                }
            }

            return list;
        }

    }
}
