/*
 * Wraps instances of the WMI class MSNdis_80211_FragmentationThreshold, exposing an adapter's
 * maximum 802.11 frame size setting as a nullable unsigned integer. GetInstances connects to
 * root\WMI on the named machine, runs a select with any filter appended as a where clause, and
 * wraps every match. Writing Ndis80211FragmentationThreshold changes only the wrapped
 * ManagementObject in memory.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSNdis_80211_FragmentationThreshold
    {
        /// <summary>
        /// Backs every property. Replacing it retargets the wrapper to another instance.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        ///<summary>Property <c>Active</c> is mapped to WMI property Active </summary>
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }

        ///<summary>Property <c>InstanceName</c> is mapped to WMI property InstanceName [key]  Key/instance name for the NDIS adapter with MiniportId that matches deviceid.</summary>
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }

        ///<summary>Property <c>Ndis80211FragmentationThreshold</c> is mapped to WMI property Ndis80211FragmentationThreshold LF Contains maximum IEEE 802.11 frame size, if required by the IEEE 802.11 MAC layer, for the current access device.</summary>
        public UInt32? Ndis80211FragmentationThreshold { get => ManagementObject["Ndis80211FragmentationThreshold"] as UInt32?; set => ManagementObject["Ndis80211FragmentationThreshold"] = value; }

        public MSNdis_80211_FragmentationThreshold(ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_80211_FragmentationThreshold> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSNdis_80211_FragmentationThreshold> entries = new List<MSNdis_80211_FragmentationThreshold>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // A connection failure throws here, so callers see an exception instead of an empty
            // list.
            scope.Connect();
            string path = $"select * from MSNdis_80211_FragmentationThreshold";
            if (!string.IsNullOrEmpty(filter))
            {
                path = $"{path} where {filter}";
            }
            var objectQuery = new ObjectQuery(path);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout lands in the minutes slot, so 20 means 20 minutes for the search.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                entries.Add(new MSNdis_80211_FragmentationThreshold(obj));
            }
            return entries;
        }

    }
}
