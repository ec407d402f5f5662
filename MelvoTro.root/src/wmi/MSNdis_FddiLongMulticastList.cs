/*
 * Wraps instances of the WMI class MSNdis_FddiLongMulticastList, exposing an adapter's multicast
 * list as an object array together with its NumberElements count. GetInstances opens root\WMI on
 * the named machine, runs a select with an optional filter, and wraps every match.
 * NdisMulticastList and NumberElements are separate properties over the same ManagementObject, and
 * nothing here keeps them consistent when one of them is set.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSNdis_FddiLongMulticastList
    {
        /// <summary>
        /// Shared by all four properties, so assign a non-null object before reading any of them.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        ///<summary>Property <c>Active</c> is mapped to WMI property Active </summary>
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }

        ///<summary>Property <c>InstanceName</c> is mapped to WMI property InstanceName [key]  Key/instance name for the NDIS adapter with MiniportId that matches deviceid.</summary>
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }

        ///<summary>Property <c>NdisMulticastList</c> is mapped to WMI property NdisMulticastList </summary>
        public object[] NdisMulticastList { get => ManagementObject["NdisMulticastList"] as object[]; set => ManagementObject["NdisMulticastList"] = value; }

        ///<summary>Property <c>NumberElements</c> is mapped to WMI property NumberElements </summary>
        public UInt32? NumberElements { get => ManagementObject["NumberElements"] as UInt32?; set => ManagementObject["NumberElements"] = value; }

        public MSNdis_FddiLongMulticastList(ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_FddiLongMulticastList> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSNdis_FddiLongMulticastList> entries = new List<MSNdis_FddiLongMulticastList>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string path = $"select * from MSNdis_FddiLongMulticastList";
            if (!string.IsNullOrEmpty(filter))
            {
                // A null filter and an empty one both skip the where clause, because IsNullOrEmpty
                // covers both cases.
                path = $"{path} where {filter}";
            }
            var objectQuery = new ObjectQuery(path);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            // The value counts minutes, not seconds: connectTimeout 20 becomes a 20-minute limit
            // on the search.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                entries.Add(new MSNdis_FddiLongMulticastList(obj));
            }
            return entries;
        }
    }
}
