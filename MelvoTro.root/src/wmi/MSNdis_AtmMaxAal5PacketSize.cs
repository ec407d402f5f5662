/*
 * Holds one MSNdis_AtmMaxAal5PacketSize object from Root\WMI and maps its Active, InstanceName and
 * NdisAtmMaxAal5PacketSize values to nullable properties. GetInstances opens a scope on the given
 * machine and queries the instances, optionally narrowed by a WQL condition. It returns each
 * result wrapped in this class, and the accessors then go straight to that object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
public class MSNdis_AtmMaxAal5PacketSize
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
    /// <summary>
    /// The cast to uint? matches a WMI uint32 value. A null value, or a value of another type,
    /// reads as null instead of throwing.
    /// </summary>
    public uint? NdisAtmMaxAal5PacketSize
    {
        get
        {
            return ManagementObject["NdisAtmMaxAal5PacketSize"] as uint?;
        }
        set
        {
            ManagementObject["NdisAtmMaxAal5PacketSize"] = value;
        }
    }
    public MSNdis_AtmMaxAal5PacketSize(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    // Enumerates all the instances of the WMI class.
    public static IList<MSNdis_AtmMaxAal5PacketSize> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var instances = new List<MSNdis_AtmMaxAal5PacketSize>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();
        var queryString = "select * from MSNdis_AtmMaxAal5PacketSize";
        // The filter is appended as WQL text. "Active = TRUE" makes the query select * from
        // MSNdis_AtmMaxAal5PacketSize where Active = TRUE, while a null or empty filter keeps the
        // plain select.
        if (!string.IsNullOrEmpty(filter))
            queryString += " where " + filter;
        var query = new ObjectQuery(queryString);
        var searcher = new ManagementObjectSearcher(scope, query);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in searcher.Get())
        {
            instances.Add(new MSNdis_AtmMaxAal5PacketSize(obj));
        }
        return instances;
    }
}
}
