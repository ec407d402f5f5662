/*
 * Wraps instances of the WMI class MSNdis_80211_AuthenticationMode, giving an adapter's wireless
 * authentication mode as a nullable unsigned integer. GetInstances connects to root\WMI on a local
 * or remote machine, runs the select with any filter, and wraps each ManagementObject it finds.
 * The mode is exposed as the raw number, with no mapping to names done here.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSNdis_80211_AuthenticationMode
    {
        /// <summary>
        /// Setting a property alters only this object. Nothing in this class calls Put on it.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        ///<summary>Property <c>Active</c> is mapped to WMI property Active </summary>
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }

        ///<summary>Property <c>InstanceName</c> is mapped to WMI property InstanceName [key]  Key/instance name for the NDIS adapter with MiniportId that matches deviceid.</summary>
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }

        ///<summary>Property <c>Ndis80211AuthenticationMode</c> is mapped to WMI property Ndis80211AuthenticationMode LS Indicates the operation mode of an access device or a wireless client.</summary>
        public UInt32? Ndis80211AuthenticationMode { get => ManagementObject["Ndis80211AuthenticationMode"] as UInt32?; set => ManagementObject["Ndis80211AuthenticationMode"] = value; }

        public MSNdis_80211_AuthenticationMode(ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_80211_AuthenticationMode> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSNdis_80211_AuthenticationMode> entries = new List<MSNdis_80211_AuthenticationMode>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string path = $"select * from MSNdis_80211_AuthenticationMode";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter follows "where" verbatim, for example "Active = TRUE".
                path = $"{path} where {filter}";
            }
            var objectQuery = new ObjectQuery(path);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            // The TimeSpan's middle argument is minutes, so the default limit is 20 minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                entries.Add(new MSNdis_80211_AuthenticationMode(obj));
            }
            return entries;
        }

    }
}
