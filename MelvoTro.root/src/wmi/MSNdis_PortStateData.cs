/*
 * Wraps one MSNdis_PortStateData object from Root\WMI and exposes ten values: direction, flags, a
 * header, media connect state, receive and send authorization and control states, and receive and
 * transmit link speeds. It has no Active or InstanceName accessor. Every property reads from and
 * writes to the held ManagementObject, and writes stay in memory until the object is saved.
 * GetInstances connects to the named machine, runs select * with an optional where clause and
 * wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
public class MSNdis_PortStateData
{
    public ManagementObject ManagementObject { get; set; }
    /// <summary>
    /// The uint? properties, such as Direction and the state fields, read null when the value is
    /// null or is not a UInt32. The code attaches no meaning to their numbers.
    /// </summary>
    public uint? Direction
    {
        get
        {
            return ManagementObject["Direction"] as uint?;
        }
        set
        {
            ManagementObject["Direction"] = value;
        }
    }
    public uint? Flags
    {
        get
        {
            return ManagementObject["Flags"] as uint?;
        }
        set
        {
            ManagementObject["Flags"] = value;
        }
    }
    /// <summary>
    /// Header is returned as a raw object without conversion, and any object can be assigned to it.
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
    public uint? MediaConnectState
    {
        get
        {
            return ManagementObject["MediaConnectState"] as uint?;
        }
        set
        {
            ManagementObject["MediaConnectState"] = value;
        }
    }
    public uint? RcvAuthorizationState
    {
        get
        {
            return ManagementObject["RcvAuthorizationState"] as uint?;
        }
        set
        {
            ManagementObject["RcvAuthorizationState"] = value;
        }
    }
    public uint? RcvControlState
    {
        get
        {
            return ManagementObject["RcvControlState"] as uint?;
        }
        set
        {
            ManagementObject["RcvControlState"] = value;
        }
    }
    /// <summary>
    /// The link speeds are read as ulong?, matching WMI uint64. A boxed uint32 would not match this
    /// cast and would read as null.
    /// </summary>
    public ulong? RcvLinkSpeed
    {
        get
        {
            return ManagementObject["RcvLinkSpeed"] as ulong?;
        }
        set
        {
            ManagementObject["RcvLinkSpeed"] = value;
        }
    }
    public uint? SendAuthorizationState
    {
        get
        {
            return ManagementObject["SendAuthorizationState"] as uint?;
        }
        set
        {
            ManagementObject["SendAuthorizationState"] = value;
        }
    }
    public uint? SendControlState
    {
        get
        {
            return ManagementObject["SendControlState"] as uint?;
        }
        set
        {
            ManagementObject["SendControlState"] = value;
        }
    }
    public ulong? XmitLinkSpeed
    {
        get
        {
            return ManagementObject["XmitLinkSpeed"] as ulong?;
        }
        set
        {
            ManagementObject["XmitLinkSpeed"] = value;
        }
    }
    public MSNdis_PortStateData(ManagementObject obj)
    {
        // The object is kept as given. Every accessor dereferences it, so a null argument makes
        // later property access throw.
        ManagementObject = obj;
    }
    // Enumerates all the instances of the WMI class.
    public static IList<MSNdis_PortStateData> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var instances = new List<MSNdis_PortStateData>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();
        var queryString = "select * from MSNdis_PortStateData";
        if (!string.IsNullOrEmpty(filter))
            queryString += " where " + filter;
        var query = new ObjectQuery(queryString);
        var searcher = new ManagementObjectSearcher(scope, query);
        // The TimeSpan here is hours, minutes and seconds, so a connectTimeout of 5 allows the
        // search five minutes.
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in searcher.Get())
        {
            instances.Add(new MSNdis_PortStateData(obj));
        }
        return instances;
    }
}
}
