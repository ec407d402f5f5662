/*
 * Reads and writes the Ndis80211NetworkType value of the WMI class MSNdis_80211_NetworkType in
 * Root\WMI. GetInstances connects to a machine, runs a select-all query with an optional where
 * clause, and wraps each result so the property reads through the held ManagementObject.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSNdis_80211_NetworkType
    {
        public ManagementObject ManagementObject { get; set; }

        public uint? Ndis80211NetworkType
        {
            get
            {
                // Yields null both when the property is empty and when its boxed value is not a
                // uint, because the as operator never throws.
                return ManagementObject["Ndis80211NetworkType"] as uint?;
            }
            set
            {
                ManagementObject["Ndis80211NetworkType"] = value;
            }
        }

        public MSNdis_80211_NetworkType(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_80211_NetworkType> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<MSNdis_80211_NetworkType>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var query = "select * from MSNdis_80211_NetworkType";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            var objectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            // The TimeSpan arguments are hours, minutes and seconds, so the default of 20 gives a
            // twenty-minute query timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            var objectCollection = searcher.Get();
            foreach (ManagementObject obj in objectCollection)
            {
                instances.Add(new MSNdis_80211_NetworkType(obj));
            }

            return instances;
        }

    }
}
