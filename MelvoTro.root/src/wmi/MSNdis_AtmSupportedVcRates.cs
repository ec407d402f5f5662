/*
 * Wraps instances of the WMI class MSNdis_AtmSupportedVcRates from the root\WMI namespace so their
 * cell-rate values can be read and written as typed properties. GetInstances connects to a
 * machine, runs a select over the class, and wraps each returned ManagementObject through the
 * constructor. Every property reads and writes that one shared ManagementObject by name. The
 * getters use as-casts, so a missing or differently typed value comes back as null rather than
 * throwing.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSNdis_AtmSupportedVcRates
    {
        /// <summary>
        /// Backing object for every property. All reads and writes go through it, so it must be set
        /// before any property is used.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        ///<summary>Property <c>Active</c> is mapped to WMI property Active </summary>
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }

        ///<summary>Property <c>InstanceName</c> is mapped to WMI property InstanceName [key]  Key/instance name for the NDIS adapter with MiniportId that matches deviceid.</summary>
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }

        ///<summary>Property <c>MaxCellRate</c> is mapped to WMI property MaxCellRate TI The maximum  peak bit rate in cells per second</summary>
        public uint? MaxCellRate { get => ManagementObject["MaxCellRate"] as uint?; set => ManagementObject["MaxCellRate"] = value; }

        ///<summary>Property <c>MinCellRate</c> is mapped to WMI property MinCellRate LF The minimum  peak bit rate in cells per second</summary>
        public uint? MinCellRate { get => ManagementObject["MinCellRate"] as uint?; set => ManagementObject["MinCellRate"] = value; }

        public MSNdis_AtmSupportedVcRates(ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_AtmSupportedVcRates> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSNdis_AtmSupportedVcRates> entries = new List<MSNdis_AtmSupportedVcRates>();
            // The default computerName "." gives \\.\Root\WMI, which is the local machine.
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string path = $"select * from MSNdis_AtmSupportedVcRates";
            if (!string.IsNullOrEmpty(filter))
            {
                path = $"{path} where {filter}";
            }
            var objectQuery = new ObjectQuery(path);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            // TimeSpan(hours, minutes, seconds) puts connectTimeout in minutes, so the default 20
            // waits up to 20 minutes for the search.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                entries.Add(new MSNdis_AtmSupportedVcRates(obj));
            }
            return entries;
        }

    }
}
