/*
 * Wraps instances of the WMI class MSNdis_80211_NumberOfAntennas, reporting an adapter's receive
 * antenna count as a nullable unsigned integer. GetInstances connects to root\WMI on a chosen
 * machine, builds a select with an optional where clause, and turns each result into a wrapper
 * around its ManagementObject. Getters go through as-casts, so a property that WMI leaves empty
 * reads as null.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSNdis_80211_NumberOfAntennas
    {
        public ManagementObject ManagementObject { get; set; }

        ///<summary>Property <c>Active</c> is mapped to WMI property Active </summary>
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }

        ///<summary>Property <c>InstanceName</c> is mapped to WMI property InstanceName [key]  Key/instance name for the NDIS adapter with MiniportId that matches deviceid.</summary>
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }

        ///<summary>Property <c>Ndis80211NumberOfAntennas</c> is mapped to WMI property Ndis80211NumberOfAntennas LF Indicates the number of receive antennas on the client adapter.</summary>
        public UInt32? Ndis80211NumberOfAntennas { get => ManagementObject["Ndis80211NumberOfAntennas"] as UInt32?; set => ManagementObject["Ndis80211NumberOfAntennas"] = value; }

        public MSNdis_80211_NumberOfAntennas(ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_80211_NumberOfAntennas> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSNdis_80211_NumberOfAntennas> entries = new List<MSNdis_80211_NumberOfAntennas>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connecting first means a bad machine name fails here with an exception, before any
            // query text is built.
            scope.Connect();
            string path = $"select * from MSNdis_80211_NumberOfAntennas";
            if (!string.IsNullOrEmpty(filter))
            {
                path = $"{path} where {filter}";
            }
            var objectQuery = new ObjectQuery(path);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // searcher.Get runs the query. Each ManagementObject in the result becomes one
            // wrapper, in the order WMI returns them.
            foreach (ManagementObject obj in searcher.Get())
            {
                entries.Add(new MSNdis_80211_NumberOfAntennas(obj));
            }
            return entries;
        }

    }
}
