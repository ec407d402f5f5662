/*
 * Wraps one MSNdis_WmiTcpIpChecksumOffload object from Root\WMI and exposes four untyped values,
 * IPv4Receive, IPv4Transmit, IPv6Receive and IPv6Transmit, read and written through the held
 * ManagementObject. GetInstances connects to a local or remote machine, selects the instances with
 * an optional WQL condition and returns a wrapper for each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
public class MSNdis_WmiTcpIpChecksumOffload
{
    public ManagementObject ManagementObject { get; set; }
    /// <summary>
    /// None of the four properties converts its value. The getter returns the raw object and the
    /// setter stores whatever it is given, so callers must handle the type.
    /// </summary>
    public object IPv4Receive
    {
        get
        {
            return ManagementObject["IPv4Receive"];
        }
        set
        {
            ManagementObject["IPv4Receive"] = value;
        }
    }
    public object IPv4Transmit
    {
        get
        {
            return ManagementObject["IPv4Transmit"];
        }
        set
        {
            ManagementObject["IPv4Transmit"] = value;
        }
    }
    public object IPv6Receive
    {
        get
        {
            return ManagementObject["IPv6Receive"];
        }
        set
        {
            ManagementObject["IPv6Receive"] = value;
        }
    }
    public object IPv6Transmit
    {
        get
        {
            return ManagementObject["IPv6Transmit"];
        }
        set
        {
            ManagementObject["IPv6Transmit"] = value;
        }
    }
    public MSNdis_WmiTcpIpChecksumOffload(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    // Enumerates all the instances of the WMI class.
    public static IList<MSNdis_WmiTcpIpChecksumOffload> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var instances = new List<MSNdis_WmiTcpIpChecksumOffload>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();
        var queryString = "select * from MSNdis_WmiTcpIpChecksumOffload";
        // An empty or null filter keeps the plain select. "Active = TRUE" would append where
        // Active = TRUE.
        if (!string.IsNullOrEmpty(filter))
            queryString += " where " + filter;
        var query = new ObjectQuery(queryString);
        var searcher = new ManagementObjectSearcher(scope, query);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in searcher.Get())
        {
            instances.Add(new MSNdis_WmiTcpIpChecksumOffload(obj));
        }
        return instances;
    }
}
}
