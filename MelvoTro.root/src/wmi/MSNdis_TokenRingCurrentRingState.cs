/*
 * Wraps instances of the WMI class MSNdis_TokenRingCurrentRingState so an adapter's token ring
 * state reads as a nullable unsigned integer alongside Active and InstanceName. GetInstances
 * connects to root\WMI on the given machine, selects every instance or only those matching a WQL
 * condition, and wraps each ManagementObject. All properties share that one object, and their
 * as-casts turn absent or mistyped values into null.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSNdis_TokenRingCurrentRingState
    {
        /// <summary>
        /// Setters change only this in-memory object. Nothing in this class calls Put, so a write
        /// is not sent back to WMI from here.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        ///<summary>Property <c>Active</c> is mapped to WMI property Active </summary>
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }

        ///<summary>Property <c>InstanceName</c> is mapped to WMI property InstanceName [key]  Key/instance name for the NDIS adapter with MiniportId that matches deviceid.</summary>
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }

        ///<summary>Property <c>NdisTokenRingCurrentRingState</c> is mapped to WMI property NdisTokenRingCurrentRingState  [key]  Defines the token ring media states.</summary>
        public UInt32? NdisTokenRingCurrentRingState { get => ManagementObject["NdisTokenRingCurrentRingState"] as UInt32?; set => ManagementObject["NdisTokenRingCurrentRingState"] = value; }

        public MSNdis_TokenRingCurrentRingState(ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_TokenRingCurrentRingState> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSNdis_TokenRingCurrentRingState> entries = new List<MSNdis_TokenRingCurrentRingState>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string path = $"select * from MSNdis_TokenRingCurrentRingState";
            if (!string.IsNullOrEmpty(filter))
            {
                path = $"{path} where {filter}";
            }
            var objectQuery = new ObjectQuery(path);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            // This timeout bounds the search, not the Connect call above it. connectTimeout is
            // read as minutes, so the default is 20 minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                entries.Add(new MSNdis_TokenRingCurrentRingState(obj));
            }
            return entries;
        }
    }
}
