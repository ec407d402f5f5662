/*
 * Wraps one MSNdis_WmiSetHeader object from Root\WMI, exposing Header, NetLuid, Padding,
 * PortNumber, RequestId and Timeout over the held ManagementObject, with no Active or InstanceName
 * accessor. GetInstances connects to the given machine, runs a select over the class with an
 * optional where condition and wraps each result. Property writes change only the in-memory
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
public class MSNdis_WmiSetHeader
{
    public ManagementObject ManagementObject { get; set; }
    /// <summary>
    /// Header is handed back untyped, exactly as WMI supplies it, and the setter accepts any
    /// object.
    /// </summary>
    public object Header
    {
        get
        {
            return ManagementObject["Header"];
        }
        set
        {
            ManagementObject["Header"] = value;
        }
    }
    /// <summary>
    /// NetLuid and RequestId use ulong? to match WMI uint64 values. A null value reads as null.
    /// </summary>
    public ulong? NetLuid
    {
        get
        {
            return ManagementObject["NetLuid"] as ulong?;
        }
        set
        {
            ManagementObject["NetLuid"] = value;
        }
    }
    public uint? Padding
    {
        get
        {
            return ManagementObject["Padding"] as uint?;
        }
        set
        {
            ManagementObject["Padding"] = value;
        }
    }
    public uint? PortNumber
    {
        get
        {
            return ManagementObject["PortNumber"] as uint?;
        }
        set
        {
            ManagementObject["PortNumber"] = value;
        }
    }
    public ulong? RequestId
    {
        get
        {
            return ManagementObject["RequestId"] as ulong?;
        }
        set
        {
            ManagementObject["RequestId"] = value;
        }
    }
    /// <summary>
    /// This is a plain 32-bit value read with as uint?. The code gives it no unit or range.
    /// </summary>
    public uint? Timeout
    {
        get
        {
            return ManagementObject["Timeout"] as uint?;
        }
        set
        {
            ManagementObject["Timeout"] = value;
        }
    }
    public MSNdis_WmiSetHeader(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    // Enumerates all the instances of the WMI class.
    public static IList<MSNdis_WmiSetHeader> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var instances = new List<MSNdis_WmiSetHeader>();
        // The machine name goes straight into the path, so "." gives \\.\Root\WMI and "host1"
        // gives \\host1\Root\WMI.
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();
        var queryString = "select * from MSNdis_WmiSetHeader";
        if (!string.IsNullOrEmpty(filter))
            queryString += " where " + filter;
        var query = new ObjectQuery(queryString);
        var searcher = new ManagementObjectSearcher(scope, query);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in searcher.Get())
        {
            instances.Add(new MSNdis_WmiSetHeader(obj));
        }
        return instances;
    }
}
}
