/*
 * Wraps a single MSNdis_FddiShortPermanentAddress object from Root\WMI. Active and InstanceName
 * are typed, and the address value is passed through untyped. GetInstances returns a wrapper for
 * each object matching the query on the chosen computer.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNdis_FddiShortPermanentAddress
    {
        public ManagementObject ManagementObject { get; set; }

        public bool? Active
        {
            get { return ManagementObject["Active"] as Nullable<bool>; }
            set { ManagementObject["Active"] = value; }
        }

        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }

        /// <summary>
        /// This property returns the stored WMI value without conversion. The setter stores
        /// whatever object is assigned.
        /// </summary>
        public object NdisPermanentAddress
        {
            get { return ManagementObject["NdisPermanentAddress"]; }
            set { ManagementObject["NdisPermanentAddress"] = value; }
        }

        public MSNdis_FddiShortPermanentAddress(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_FddiShortPermanentAddress> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSNdis_FddiShortPermanentAddress> results = new List<MSNdis_FddiShortPermanentAddress>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connecting first means an unreachable or refused namespace throws here, before the
            // searcher is created.
            scope.Connect();
            string queryString = "select * from MSNdis_FddiShortPermanentAddress";
            if (!String.IsNullOrEmpty(filter)) { queryString += @" where " + filter; }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The query timeout counts minutes, so the default 20 means 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                results.Add(new MSNdis_FddiShortPermanentAddress(obj));
            }
            return results;
        }
    }
}
