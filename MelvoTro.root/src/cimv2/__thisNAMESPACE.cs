/*
 * Retrieves the __thisNAMESPACE instance data from root\cimv2 on a given computer and exposes its
 * SECURITY_DESCRIPTOR as an array of nullable bytes. GetInstances runs the WQL query and wraps
 * each result. The searcher and the result collection are scoped with using blocks.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class __thisNAMESPACE
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Reading hands the raw property value to CIM_VolatileStorage.ToNullableByteArray for
        /// conversion. Writing stores the given array as is on the in-memory object.
        /// </summary>
        public System.Nullable<System.Byte>[] SECURITY_DESCRIPTOR { get { return CIM_VolatileStorage.ToNullableByteArray(this.ManagementObject["SECURITY_DESCRIPTOR"]); } set { this.ManagementObject["SECURITY_DESCRIPTOR"] = value; } }


        public __thisNAMESPACE(System.Management.ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<__thisNAMESPACE> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<__thisNAMESPACE> list = new System.Collections.Generic.List<__thisNAMESPACE>();
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\root\\cimv2");

            managementScope.Connect();

            string query = "select * from __thisNAMESPACE";

            if (!String.IsNullOrEmpty(filter))
            {
                // A non-empty filter is pasted after " where " unchanged, so it must already be
                // valid WQL.
                query += " where " + filter;
            }

            ObjectQuery oQuery = new ObjectQuery(query);

            using (ManagementObjectSearcher search = new ManagementObjectSearcher(managementScope, oQuery))
            {
                search.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                // Both using blocks dispose the collection and the searcher once the loop ends,
                // also when enumeration throws. The wrappers are already in list by then.
                using (ManagementObjectCollection managementObjectCollection = search.Get())
                {
                    foreach (System.Management.ManagementObject managementObject in managementObjectCollection)
                    {
                        list.Add(new __thisNAMESPACE(managementObject));
                    }
                }
            }

            return list;
        }

    }
}
