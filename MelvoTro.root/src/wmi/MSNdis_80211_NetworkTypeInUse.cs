/*
 * Wraps instances of the WMI class MSNdis_80211_NetworkTypeInUse, exposing the wireless band an
 * adapter reports as properties over the underlying ManagementObject. GetInstances connects to
 * root\WMI on the given machine, selects all instances or those matching a WQL condition, and
 * wraps each one. Ndis80211NetworkTypeInUse is returned as a plain object with no cast, so callers
 * get whatever value type WMI supplies.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSNdis_80211_NetworkTypeInUse
    {
        public ManagementObject ManagementObject { get; set; }

        ///<summary>Property <c>Active</c> is mapped to WMI property Active </summary>
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }

        ///<summary>Property <c>InstanceName</c> is mapped to WMI property InstanceName [key]  Key/instance name for the NDIS adapter with MiniportId that matches deviceid.</summary>
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }

        ///<summary>Property <c>Ndis80211NetworkTypeInUse</c> is mapped to WMI property Ndis80211NetworkTypeInUse LS Indicates the wireless radio   band used by an access point in an infrastructure network, or the wireless radio band being used in an ad-hoc network</summary>
        public object Ndis80211NetworkTypeInUse { get => ManagementObject["Ndis80211NetworkTypeInUse"]; set => ManagementObject["Ndis80211NetworkTypeInUse"] = value; }

        /// <summary>
        /// Keeps obj as its only state. The wrapper adds no copy or cache, so reads reflect the
        /// ManagementObject's current in-memory values.
        /// </summary>
        public MSNdis_80211_NetworkTypeInUse(ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_80211_NetworkTypeInUse> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSNdis_80211_NetworkTypeInUse> entries = new List<MSNdis_80211_NetworkTypeInUse>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connect throws if the machine or namespace cannot be reached, so no list is returned
            // in that case.
            scope.Connect();
            string path = $"select * from MSNdis_80211_NetworkTypeInUse";
            if (!string.IsNullOrEmpty(filter))
            {
                path = $"{path} where {filter}";
            }
            var objectQuery = new ObjectQuery(path);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // Enumerating the result runs the query. No matches leave entries empty rather than
            // null.
            foreach (ManagementObject obj in searcher.Get())
            {
                entries.Add(new MSNdis_80211_NetworkTypeInUse(obj));
            }
            return entries;
        }

    }
}
