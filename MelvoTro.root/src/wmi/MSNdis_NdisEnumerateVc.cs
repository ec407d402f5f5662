/*
 * Lists instances of the WMI class MSNdis_NdisEnumerateVc on a local or remote machine and wraps
 * each one in an object with Active and InstanceName properties. GetInstances connects to
 * root\WMI, appends any filter as a where clause, and builds one wrapper per result. Each wrapper
 * reads and writes its own ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSNdis_NdisEnumerateVc
    {
        public ManagementObject ManagementObject { get; set; }

        ///<summary>Property <c>Active</c> is mapped to WMI property Active </summary>
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }

        ///<summary>Property <c>InstanceName</c> is mapped to WMI property InstanceName [key]  Key/instance name for the NDIS adapter with MiniportId that matches deviceid.</summary>
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }

        public MSNdis_NdisEnumerateVc(ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_NdisEnumerateVc> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSNdis_NdisEnumerateVc> entries = new List<MSNdis_NdisEnumerateVc>();
            // "." targets the local machine. Any other name is placed after the leading
            // backslashes as a remote host.
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string path = $"select * from MSNdis_NdisEnumerateVc";
            if (!string.IsNullOrEmpty(filter))
            {
                path = $"{path} where {filter}";
            }
            var objectQuery = new ObjectQuery(path);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                entries.Add(new MSNdis_NdisEnumerateVc(obj));
            }
            // Each call builds a new list, so results are not cached between calls.
            return entries;
        }
    }
}
