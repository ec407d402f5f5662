/*
 * Wraps MSNdis_TcpOffloadHardwareConfig objects from Root\WMI, giving access to Active and
 * InstanceName and to the WmiQueryHardwareOffloadConfig method. GetInstances connects, selects and
 * wraps the instances. The method sends a header wrapper's object in, runs on the held object and
 * wraps the returned Offload object as an MSNdis_WmiOffload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
public class MSNdis_TcpOffloadHardwareConfig
{
    public ManagementObject ManagementObject { get; set; }
    public bool? Active
    {
        get
        {
            return ManagementObject["Active"] as bool?;
        }
        set
        {
            ManagementObject["Active"] = value;
        }
    }
    public string InstanceName
    {
        get
        {
            return ManagementObject["InstanceName"] as string;
        }
        set
        {
            ManagementObject["InstanceName"] = value;
        }
    }
    public MSNdis_TcpOffloadHardwareConfig(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    // Enumerates all the instances of the WMI class.
    public static IList<MSNdis_TcpOffloadHardwareConfig> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var instances = new List<MSNdis_TcpOffloadHardwareConfig>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();
        var queryString = "select * from MSNdis_TcpOffloadHardwareConfig";
        if (!string.IsNullOrEmpty(filter))
            queryString += " where " + filter;
        var query = new ObjectQuery(queryString);
        var searcher = new ManagementObjectSearcher(scope, query);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in searcher.Get())
        {
            instances.Add(new MSNdis_TcpOffloadHardwareConfig(obj));
        }
        return instances;
    }
    public MSNdis_WmiOffload WmiQueryHardwareOffloadConfig(MSNdis_WmiMethodHeader Header)
    {
        var inParams = ManagementObject.GetMethodParameters("WmiQueryHardwareOffloadConfig");
        // Passing null for Header leaves the parameter null. Otherwise the header wrapper's
        // ManagementObject is sent.
        inParams["Header"] = Header == null ? null : Header.ManagementObject;
        // This runs against the wrapped instance, so the wrapper must hold a live object from a
        // query. Errors from WMI propagate as exceptions.
        var result = ManagementObject.InvokeMethod("WmiQueryHardwareOffloadConfig", inParams, null);
        var embedded = result["Offload"] as ManagementBaseObject;
        // The Offload value becomes null when it is absent or not a ManagementBaseObject. A real
        // object goes through CIM_VolatileStorage.ToInstance with \\.\Root\WMI and is then
        // wrapped.
        return embedded == null ? null : new MSNdis_WmiOffload(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\WMI", embedded));
    }
}
}
