/*
 * Wraps instances of the WMI class MSNdis_80211_RemoveWEP, whose Ndis80211KeyIndex property gives
 * the index of the pairwise or group key an adapter instance refers to. GetInstances opens
 * root\WMI on the named machine, runs a select with any filter as a where clause, and returns one
 * wrapper per instance found. Changing Ndis80211KeyIndex only updates the wrapped ManagementObject
 * in memory.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSNdis_80211_RemoveWEP
    {
        public ManagementObject ManagementObject { get; set; }

        ///<summary>Property <c>Active</c> is mapped to WMI property Active </summary>
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }

        ///<summary>Property <c>InstanceName</c> is mapped to WMI property InstanceName [key]  Key/instance name for the NDIS adapter with MiniportId that matches deviceid.</summary>
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }

        ///<summary>Property <c>Ndis80211KeyIndex</c> is mapped to WMI property Ndis80211KeyIndex [key]  Index number for the pairwise key or group key.</summary>
        public UInt32? Ndis80211KeyIndex { get => ManagementObject["Ndis80211KeyIndex"] as UInt32?; set => ManagementObject["Ndis80211KeyIndex"] = value; }

        /// <summary>
        /// Holds obj exactly as given, and all of the wrapper's properties act on it.
        /// </summary>
        public MSNdis_80211_RemoveWEP(ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_80211_RemoveWEP> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSNdis_80211_RemoveWEP> entries = new List<MSNdis_80211_RemoveWEP>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string path = $"select * from MSNdis_80211_RemoveWEP";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, filter "Ndis80211KeyIndex = 0" gives "select * from
                // MSNdis_80211_RemoveWEP where Ndis80211KeyIndex = 0".
                path = $"{path} where {filter}";
            }
            var objectQuery = new ObjectQuery(path);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                entries.Add(new MSNdis_80211_RemoveWEP(obj));
            }
            return entries;
        }

    }
}
