/*
 * Wraps one instance of the WMI class MSNdis_QueryNicSwitchHardwareCapabilities from Root\WMI and
 * lets callers invoke its WMI method. GetInstances supplies the instances;
 * WmiQueryNICSwitchHardwareCapabilities is then called on one of them with a method header and
 * returns the reported capabilities wrapped as MSNdis_NicSwitchCapabilities, or null.
 */
using System.Management;
using System;
using System.Collections.Generic;
using System.Linq;
namespace MelvoTro.root.wmi
{
    public class MSNdis_QueryNicSwitchHardwareCapabilities
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        //  Whether the network interface card is in operation.
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }
        //  Uniquely identifies the network interface.
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }
        // Constructor.
        public MSNdis_QueryNicSwitchHardwareCapabilities(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        // Enumerates the WMI instances
        public static System.Collections.Generic.IList<MSNdis_QueryNicSwitchHardwareCapabilities> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retval = new System.Collections.Generic.List<MSNdis_QueryNicSwitchHardwareCapabilities>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var q = new System.Management.ObjectQuery(@"select * from MSNdis_QueryNicSwitchHardwareCapabilities" + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            var searcher = new System.Management.ManagementObjectSearcher(scope, q);
            // TimeSpan(0, connectTimeout, 0) counts minutes, so the default 20 allows the query 20
            // minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get())
                retval.Add(new MSNdis_QueryNicSwitchHardwareCapabilities(obj));
            return retval;
        }
        //
        // Summary:
        //     Queries NIC switch hardware capabilities from the NIC driver.
        //
        // Parameters:
        //   Header:
        //     Indicates the version of the WMI method.
        //
        // Returns:
        //     Provides the NIC switch hardware capabilities.
        // 
        // Minimum supported client: 
        // Windows 8	
        // 
        // Minimum supported server: 
        // Windows Server 2012
        public MSNdis_NicSwitchCapabilities WmiQueryNICSwitchHardwareCapabilities(MSNdis_WmiMethodHeader Header)
        {
            // The parameter object comes from this instance's method definition, so the method
            // name must match the WMI class exactly.
            var methodParams = ManagementObject.GetMethodParameters("WmiQueryNICSwitchHardwareCapabilities");
            // A null Header is passed as a null parameter; otherwise its wrapped WMI object is
            // sent.
            methodParams["Header"] = Header == null ? null : Header.ManagementObject;
            // Null options run the call with defaults; the returned object carries the output
            // parameters.
            var retval = ManagementObject.InvokeMethod("WmiQueryNICSwitchHardwareCapabilities", methodParams, null);
            // The output is read as an embedded object; if it is null or not a
            // ManagementBaseObject, the method returns null.
            var embedded = retval["NicSwitchHardwareCapabilities"] as ManagementBaseObject;
            // The embedded object is handed to ToInstance with the fixed local path \\.\Root\WMI,
            // even when this instance came from another machine.
            return embedded == null ? null : new MSNdis_NicSwitchCapabilities(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\WMI", embedded));
        }
    }
}
