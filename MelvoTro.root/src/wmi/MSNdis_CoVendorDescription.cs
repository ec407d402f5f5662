/*
 * Wraps instances of the WMI class MSNdis_CoVendorDescription, exposing an adapter's vendor
 * description string next to Active and InstanceName. GetInstances connects to root\WMI on the
 * given machine, selects all instances or those matching a WQL condition, and wraps each result.
 * String properties use as-casts, so any non-string value reads as null.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSNdis_CoVendorDescription
    {
        public ManagementObject ManagementObject { get; set; }

        ///<summary>Property <c>Active</c> is mapped to WMI property Active </summary>
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }

        ///<summary>Property <c>InstanceName</c> is mapped to WMI property InstanceName [key]  Key/instance name for the NDIS adapter with MiniportId that matches deviceid.</summary>
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }

        ///<summary>Property <c>NdisCoVendorDescription</c> is mapped to WMI property NdisCoVendorDescription [key]  Description of the adapter, including NIC name.</summary>
        public string NdisCoVendorDescription { get => ManagementObject["NdisCoVendorDescription"] as string; set => ManagementObject["NdisCoVendorDescription"] = value; }

        /// <summary>
        /// The wrapper holds no state except obj, so two wrappers built on the same
        /// ManagementObject see each other's writes.
        /// </summary>
        public MSNdis_CoVendorDescription(ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_CoVendorDescription> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSNdis_CoVendorDescription> entries = new List<MSNdis_CoVendorDescription>();
            // computerName fills the host part of the path. For example, "srv1" gives
            // \\srv1\Root\WMI.
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string path = $"select * from MSNdis_CoVendorDescription";
            if (!string.IsNullOrEmpty(filter))
            {
                path = $"{path} where {filter}";
            }
            var objectQuery = new ObjectQuery(path);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                entries.Add(new MSNdis_CoVendorDescription(obj));
            }
            // The returned list is empty when nothing matches, and never null.
            return entries;
        }

    }
}
