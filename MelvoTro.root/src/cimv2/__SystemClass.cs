/*
 * Queries root\cimv2 on a chosen computer for __SystemClass instances and returns them as wrappers
 * that hold only the raw ManagementObject, with no typed properties. Any property must be read
 * through ManagementObject's indexer.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class __SystemClass
    {
        public System.Management.ManagementObject ManagementObject { get; set; }


        public __SystemClass(System.Management.ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<__SystemClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<__SystemClass> list = new System.Collections.Generic.List<__SystemClass>();
            // Computer "." targets the local machine and gives \\.\root\cimv2. Another name such
            // as SRV1 gives \\SRV1\root\cimv2.
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\root\\cimv2");

            // Connecting first makes an unreachable computer or namespace fail before the query is
            // built.
            managementScope.Connect();

            string query = "select * from __SystemClass";

            if (!String.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            ObjectQuery oQuery = new ObjectQuery(query);

            ManagementObjectSearcher search = new ManagementObjectSearcher(managementScope, oQuery);

            // connectTimeout is used as minutes on the search options, not on Connect.
            search.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            ManagementObjectCollection managementObjectCollection = search.Get();
            foreach (System.Management.ManagementObject managementObject in managementObjectCollection)
            {
                list.Add(new __SystemClass(managementObject));
            }

            return list;
        }

    }
}
