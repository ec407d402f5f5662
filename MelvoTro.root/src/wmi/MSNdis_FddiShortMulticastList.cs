/*
 * Wraps instances of the WMI class MSNdis_FddiShortMulticastList, giving an adapter's multicast
 * list as an object array with a separate NumberElements count. GetInstances connects to root\WMI
 * on a chosen machine, builds a select with an optional where clause, and returns one wrapper per
 * instance. Both list properties read the same ManagementObject. The array getter returns null
 * when the value is absent or is not an object array.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSNdis_FddiShortMulticastList
    {
        public ManagementObject ManagementObject { get; set; }

        ///<summary>Property <c>Active</c> is mapped to WMI property Active </summary>
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }

        ///<summary>Property <c>InstanceName</c> is mapped to WMI property InstanceName [key]  Key/instance name for the NDIS adapter with MiniportId that matches deviceid.</summary>
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }

        ///<summary>Property <c>NdisMulticastList</c> is mapped to WMI property NdisMulticastList </summary>
        public object[] NdisMulticastList { get => ManagementObject["NdisMulticastList"] as object[]; set => ManagementObject["NdisMulticastList"] = value; }

        ///<summary>Property <c>NumberElements</c> is mapped to WMI property NumberElements </summary>
        public UInt32? NumberElements { get => ManagementObject["NumberElements"] as UInt32?; set => ManagementObject["NumberElements"] = value; }

        /// <summary>
        /// All state lives in obj, and the wrapper keeps no copy of the list.
        /// </summary>
        public MSNdis_FddiShortMulticastList(ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_FddiShortMulticastList> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSNdis_FddiShortMulticastList> entries = new List<MSNdis_FddiShortMulticastList>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string path = $"select * from MSNdis_FddiShortMulticastList";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, filter "NumberElements > 0" gives "select * from
                // MSNdis_FddiShortMulticastList where NumberElements > 0".
                path = $"{path} where {filter}";
            }
            var objectQuery = new ObjectQuery(path);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                entries.Add(new MSNdis_FddiShortMulticastList(obj));
            }
            // Each call returns a fresh list, which is empty when WMI returns nothing.
            return entries;
        }
    }
}
