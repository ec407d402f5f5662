/*
 * Wraps instances of the WMI class MSNdis_CoReceivePduErrors, exposing an adapter's receive PDU
 * error count as a nullable unsigned integer. GetInstances opens root\WMI on the named machine,
 * selects all instances or a filtered subset, and wraps each result around its ManagementObject. A
 * count of zero and an absent value are told apart: the first reads as 0, the second as null.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSNdis_CoReceivePduErrors
    {
        public ManagementObject ManagementObject { get; set; }

        ///<summary>Property <c>Active</c> is mapped to WMI property Active </summary>
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }

        ///<summary>Property <c>InstanceName</c> is mapped to WMI property InstanceName [key]  Key/instance name for the NDIS adapter with MiniportId that matches deviceid.</summary>
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }

        ///<summary>Property <c>NdisCoReceivePduErrors</c> is mapped to WMI property NdisCoReceivePduErrors [key]</summary>
        public UInt32? NdisCoReceivePduErrors { get => ManagementObject["NdisCoReceivePduErrors"] as UInt32?; set => ManagementObject["NdisCoReceivePduErrors"] = value; }

        /// <summary>
        /// Stores obj without checking it. A null obj leaves every property throwing
        /// NullReferenceException when it is used.
        /// </summary>
        public MSNdis_CoReceivePduErrors(ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_CoReceivePduErrors> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSNdis_CoReceivePduErrors> entries = new List<MSNdis_CoReceivePduErrors>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string path = $"select * from MSNdis_CoReceivePduErrors";
            if (!string.IsNullOrEmpty(filter))
            {
                path = $"{path} where {filter}";
            }
            var objectQuery = new ObjectQuery(path);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // Adds one wrapper per returned object, so an empty result gives an empty list.
            foreach (ManagementObject obj in searcher.Get())
            {
                entries.Add(new MSNdis_CoReceivePduErrors(obj));
            }
            return entries;
        }

    }
}
