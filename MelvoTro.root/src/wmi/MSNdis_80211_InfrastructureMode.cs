/*
 * Wraps a single MSNdis_80211_InfrastructureMode object from Root\WMI, with typed accessors for
 * two values and an untyped one for the mode value. GetInstances queries the namespace on the
 * given computer and wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNdis_80211_InfrastructureMode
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
        /// Unlike the typed properties, this returns the raw WMI value with no cast. Callers get
        /// whatever object the property holds, or null.
        /// </summary>
        public object Ndis80211InfrastructureMode
        {
            get { return ManagementObject["Ndis80211InfrastructureMode"]; }
            set { ManagementObject["Ndis80211InfrastructureMode"] = value; }
        }

        public MSNdis_80211_InfrastructureMode(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_80211_InfrastructureMode> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSNdis_80211_InfrastructureMode> results = new List<MSNdis_80211_InfrastructureMode>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect opens the namespace before the query is built. A failure to reach it is
            // thrown from here, before any query runs.
            scope.Connect();
            string queryString = "select * from MSNdis_80211_InfrastructureMode";
            if (!String.IsNullOrEmpty(filter)) { queryString += @" where " + filter; }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // When no object matches, the loop adds nothing and an empty list is returned rather
            // than null.
            foreach (ManagementObject obj in searcher.Get())
            {
                results.Add(new MSNdis_80211_InfrastructureMode(obj));
            }
            return results;
        }
    }
}
