/*
 * Lists the WMI __Provider instances in root\cimv2 on a given computer and exposes each one's
 * Name. GetInstances connects, queries with an optional WQL condition and returns one wrapper per
 * result. Each wrapper holds the ManagementObject that its Name property reads and writes.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class __Provider
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.String Name { get { return this.ManagementObject["Name"] as System.String; } set { this.ManagementObject["Name"] = value; } }


        public __Provider(System.Management.ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<__Provider> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<__Provider> list = new System.Collections.Generic.List<__Provider>();
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\root\\cimv2");

            managementScope.Connect();

            string query = "select * from __Provider";

            // A null or empty filter leaves the query unfiltered. Otherwise the filter is appended
            // verbatim, so "Name='X'" gives select * from __Provider where Name='X'.
            if (!String.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            ObjectQuery oQuery = new ObjectQuery(query);

            ManagementObjectSearcher search = new ManagementObjectSearcher(managementScope, oQuery);

            // The value is taken as minutes: the default 20 gives a 20-minute query timeout.
            search.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            ManagementObjectCollection managementObjectCollection = search.Get();
            foreach (System.Management.ManagementObject managementObject in managementObjectCollection)
            {
                list.Add(new __Provider(managementObject));
            }

            return list;
        }

    }
}
