/*
 * Lists instances of the WMI class MSNdis_PMCapabilityState and wraps each one so its
 * NdisPMCapabilityState value can be read or set as a nullable unsigned integer. GetInstances
 * connects to root\WMI on the chosen machine, runs the select with an optional filter, and wraps
 * every match.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// Maps only NdisPMCapabilityState. There is no Active or InstanceName property here.
    /// </summary>
    public class MSNdis_PMCapabilityState
    {
        public ManagementObject ManagementObject { get; set; }

        ///<summary>Property <c>NdisPMCapabilityState</c> is mapped to WMI property NdisPMCapabilityState  [key]</summary>
        public UInt32? NdisPMCapabilityState { get => ManagementObject["NdisPMCapabilityState"] as UInt32?; set => ManagementObject["NdisPMCapabilityState"] = value; }

        public MSNdis_PMCapabilityState(ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_PMCapabilityState> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSNdis_PMCapabilityState> entries = new List<MSNdis_PMCapabilityState>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string path = $"select * from MSNdis_PMCapabilityState";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is inserted as-is after "where", so it must be valid WQL over
                // this class's properties.
                path = $"{path} where {filter}";
            }
            var objectQuery = new ObjectQuery(path);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                entries.Add(new MSNdis_PMCapabilityState(obj));
            }
            return entries;
        }
    }
}
