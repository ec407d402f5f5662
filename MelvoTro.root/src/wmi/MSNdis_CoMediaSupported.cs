/*
 * Wraps instances of the WMI class MSNdis_CoMediaSupported, exposing an adapter's supported media
 * values as an array next to a NumberElements count. GetInstances connects to root\WMI on the
 * given machine, selects every instance or those matching a WQL condition, and wraps each
 * ManagementObject. The array and its count are read and written independently through the same
 * object.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSNdis_CoMediaSupported
    {
        public ManagementObject ManagementObject { get; set; }

        ///<summary>Property <c>Active</c> is mapped to WMI property Active </summary>
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }

        ///<summary>Property <c>InstanceName</c> is mapped to WMI property InstanceName [key]  Key/instance name for the NDIS adapter with MiniportId that matches deviceid.</summary>
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }

        ///<summary>Property <c>NdisCoMediaSupported</c> is mapped to WMI property NdisCoMediaSupported </summary>
        public UInt32?[] NdisCoMediaSupported { get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["NdisCoMediaSupported"]); set => ManagementObject["NdisCoMediaSupported"] = value; }

        ///<summary>Property <c>NumberElements</c> is mapped to WMI property NumberElements </summary>
        public UInt32? NumberElements { get => ManagementObject["NumberElements"] as UInt32?; set => ManagementObject["NumberElements"] = value; }

        /// <summary>
        /// Keeps obj as given with no validation, and all properties read it on demand.
        /// </summary>
        public MSNdis_CoMediaSupported(ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_CoMediaSupported> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSNdis_CoMediaSupported> entries = new List<MSNdis_CoMediaSupported>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Passing "." as computerName keeps the query on the local machine.
            scope.Connect();
            string path = $"select * from MSNdis_CoMediaSupported";
            if (!string.IsNullOrEmpty(filter))
            {
                // An empty string, which is the default, leaves the plain "select * from
                // MSNdis_CoMediaSupported".
                path = $"{path} where {filter}";
            }
            var objectQuery = new ObjectQuery(path);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                entries.Add(new MSNdis_CoMediaSupported(obj));
            }
            return entries;
        }

    }
}
