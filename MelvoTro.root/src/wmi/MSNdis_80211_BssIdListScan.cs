/*
 * Wraps a single MSNdis_80211_BssIdListScan object from the Root\WMI namespace. Each property
 * reads or writes one named value on the held ManagementObject. GetInstances runs a WQL select and
 * builds one wrapper for each object the query returns.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNdis_80211_BssIdListScan
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The as-cast gives null when the stored value is null or is not a boxed bool. Every
        /// getter here throws if ManagementObject itself is null.
        /// </summary>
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

        public uint? UnusedParameter
        {
            get { return ManagementObject["UnusedParameter"] as Nullable<uint>; }
            set { ManagementObject["UnusedParameter"] = value; }
        }

        public MSNdis_80211_BssIdListScan(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_80211_BssIdListScan> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSNdis_80211_BssIdListScan> results = new List<MSNdis_80211_BssIdListScan>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryString = "select * from MSNdis_80211_BssIdListScan";
            // The filter is appended verbatim as a WQL where clause. For example, "Active = TRUE"
            // produces "select * from MSNdis_80211_BssIdListScan where Active = TRUE".
            if (!String.IsNullOrEmpty(filter)) { queryString += @" where " + filter; }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                results.Add(new MSNdis_80211_BssIdListScan(obj));
            }
            return results;
        }
    }
}
