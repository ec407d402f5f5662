using System.Management;
using System;
using System.Collections.Generic;
using System.Linq;
namespace MelvoTro.root.wmi
{
    public class MSNdis_HDSplitCurrentConfig
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        //  Whether the network interface card is in operation
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }
        //  The network interface card
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }
        // Constructor.
        public MSNdis_HDSplitCurrentConfig(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        // Enumerates the WMI instances
        public static System.Collections.Generic.IList<MSNdis_HDSplitCurrentConfig> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retval = new System.Collections.Generic.List<MSNdis_HDSplitCurrentConfig>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var q = new System.Management.ObjectQuery(@"select * from MSNdis_HDSplitCurrentConfig" + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            var searcher = new System.Management.ManagementObjectSearcher(scope, q);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get())
                retval.Add(new MSNdis_HDSplitCurrentConfig(obj));
            return retval;
        }
        //
        // Summary:
        //     Queries the current header-data splitting configuration.
        //
        // Parameters:
        //   Header:
        //     Information about the way the WMI class is requested, assigned, and processed.
        //     The caller must ensure that the information is consistent with any other information
        //     being provided to the network interface card (NIC) driver, for example, the NDIS
        //     interface of correlated function pointers.
        //
        // Returns:
        //     Contains settings of header-data splitting parameters (MSNdis_WmiHDSplitCurrentConfig).
        // 
        // NDIS 6.30 and later
        public MSNdis_WmiHDSplitCurrentConfig WmiQueryHDSplitCurrentConfig(MSNdis_WmiMethodHeader Header)
        {
            var methodParams = ManagementObject.GetMethodParameters("WmiQueryHDSplitCurrentConfig");
            methodParams["Header"] = Header == null ? null : Header.ManagementObject;
            var retval = ManagementObject.InvokeMethod("WmiQueryHDSplitCurrentConfig", methodParams, null);
            var embedded = retval["HdSplitCurrentConfig"] as ManagementBaseObject;
            return embedded == null ? null : new MSNdis_WmiHDSplitCurrentConfig(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\WMI", embedded));
        }
    }
}
