/*
 * Wraps one MSNdis_80211_PowerMode object from the Root\WMI namespace and gives typed get and set
 * access to its Active, InstanceName and Ndis80211PowerMode values. GetInstances connects to a
 * machine, runs a WQL select over the class and wraps each returned object. Each wrapper then
 * reads and writes only the ManagementObject it holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
public class MSNdis_80211_PowerMode
{
    public ManagementObject ManagementObject { get; set; }
    /// <summary>
    /// A read returns null when the stored value is null or is not a bool. A write changes only the
    /// in-memory object until ManagementObject.Put saves it.
    /// </summary>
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
    public uint? Ndis80211PowerMode
    {
        get
        {
            return ManagementObject["Ndis80211PowerMode"] as uint?;
        }
        set
        {
            ManagementObject["Ndis80211PowerMode"] = value;
        }
    }
    public MSNdis_80211_PowerMode(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    // Enumerates all the instances of the WMI class.
    public static IList<MSNdis_80211_PowerMode> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var instances = new List<MSNdis_80211_PowerMode>();
        // The default "." gives the path \\.\Root\WMI, and "host1" gives \\host1\Root\WMI.
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();
        var queryString = "select * from MSNdis_80211_PowerMode";
        if (!string.IsNullOrEmpty(filter))
            queryString += " where " + filter;
        var query = new ObjectQuery(queryString);
        var searcher = new ManagementObjectSearcher(scope, query);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in searcher.Get())
        {
            instances.Add(new MSNdis_80211_PowerMode(obj));
        }
        return instances;
    }
}
}
