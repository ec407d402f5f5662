using System.Management;
using System;
using System.Collections.Generic;
using System.Linq;
namespace MelvoTro.root.wmi
{
    public class MSNdis_QueryReceiveFilterHardwareCapabilities
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        //  Whether the network interface card is in operation.
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }
        //  Uniquely identifies the network interface.
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }
        // Constructor.
        public MSNdis_QueryReceiveFilterHardwareCapabilities(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        // Enumerates the WMI instances
        public static System.Collections.Generic.IList<MSNdis_QueryReceiveFilterHardwareCapabilities> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retval = new System.Collections.Generic.List<MSNdis_QueryReceiveFilterHardwareCapabilities>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var q = new System.Management.ObjectQuery(@"select * from MSNdis_QueryReceiveFilterHardwareCapabilities" + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            var searcher = new System.Management.ManagementObjectSearcher(scope, q);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get())
                retval.Add(new MSNdis_QueryReceiveFilterHardwareCapabilities(obj));
            return retval;
        }
        //
        // Summary:
        //     Queries the OID_RECEIVE_FILTER_HARDWARE_CAPABILITIES information from the
        //     miniport driver.
        //
        // Parameters:
        //   Header:
        //     Specifies information about the way the WMI class is requested, assigned and
        //     processed. The caller must be sure this information is coherent with any other
        //     information provided to the miniport driver (e.g. NDIS interface of correlated
        //     Function Pointers).
        //
        // Returns:
        //     Specifies received filter hardware capabilities information (MSNdis_ReceiveFilterCapabilities).
        // 
        // NDIS 6.50 and later
        public MSNdis_ReceiveFilterCapabilities WmiQueryReceiveFilterHardwareCapabilities(MSNdis_WmiMethodHeader Header)
        {
            var methodParams = ManagementObject.GetMethodParameters("WmiQueryReceiveFilterHardwareCapabilities");
            methodParams["Header"] = Header == null ? null : Header.ManagementObject;
            var retval = ManagementObject.InvokeMethod("WmiQueryReceiveFilterHardwareCapabilities", methodParams, null);
            var embedded = retval["ReceiveFilterHardwareCapabilities"] as ManagementBaseObject;
            return embedded == null ? null : new MSNdis_ReceiveFilterCapabilities(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\WMI", embedded));
        }
    }
}
