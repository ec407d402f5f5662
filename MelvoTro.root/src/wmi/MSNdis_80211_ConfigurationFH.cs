/*
 * Wraps a single MSNdis_80211_ConfigurationFH object from Root\WMI and exposes its four uint
 * properties by name through the held ManagementObject. GetInstances connects, runs a select with
 * an optional where clause and wraps each returned object in the order the searcher yields it.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNdis_80211_ConfigurationFH
    {
        /// <summary>
        /// Every property accessor reads and writes through this object, so it must be set before
        /// any of them is used.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? DwellTime
        {
            get { return ManagementObject["DwellTime"] as Nullable<uint>; }
            // Assigning a value changes only this in-memory object. Nothing in this class calls
            // Put to write it back through WMI.
            set { ManagementObject["DwellTime"] = value; }
        }

        public uint? FHLength
        {
            get { return ManagementObject["FHLength"] as Nullable<uint>; }
            set { ManagementObject["FHLength"] = value; }
        }

        public uint? HopPattern
        {
            get { return ManagementObject["HopPattern"] as Nullable<uint>; }
            set { ManagementObject["HopPattern"] = value; }
        }

        public uint? HopSet
        {
            get { return ManagementObject["HopSet"] as Nullable<uint>; }
            set { ManagementObject["HopSet"] = value; }
        }

        public MSNdis_80211_ConfigurationFH(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_80211_ConfigurationFH> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSNdis_80211_ConfigurationFH> results = new List<MSNdis_80211_ConfigurationFH>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryString = "select * from MSNdis_80211_ConfigurationFH";
            if (!String.IsNullOrEmpty(filter)) { queryString += @" where " + filter; }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the value counts
            // minutes. The default 20 becomes a 20-minute limit, and 90 becomes 1 hour 30 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                results.Add(new MSNdis_80211_ConfigurationFH(obj));
            }
            return results;
        }
    }
}
