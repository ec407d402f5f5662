/*
 * Lists CIM_PSExtentBasedOnPExtent instances from a local or remote computer as typed wrappers.
 * The wrapper offers the two references plus StartingAddress and EndingAddress, each backed by the
 * wrapped ManagementObject. GetInstances connects, appends any filter to the select, sets a
 * timeout in minutes and wraps every result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

public class CIM_PSExtentBasedOnPExtent
{
    public ManagementObject ManagementObject { get; set; }
    public string Antecedent
    {
        get { return ManagementObject["Antecedent"] as string; }
        set { ManagementObject["Antecedent"] = value; }
    }
    public string Dependent
    {
        get { return ManagementObject["Dependent"] as string; }
        set { ManagementObject["Dependent"] = value; }
    }
    public UInt64? EndingAddress
    {
        // The as cast gives null if the property is unset or not a boxed UInt64.
        get { return ManagementObject["EndingAddress"] as UInt64?; }
        set { ManagementObject["EndingAddress"] = value; }
    }
    public UInt64? StartingAddress
    {
        get { return ManagementObject["StartingAddress"] as UInt64?; }
        set { ManagementObject["StartingAddress"] = value; }
    }
    public CIM_PSExtentBasedOnPExtent(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    public static IList<CIM_PSExtentBasedOnPExtent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var result = new List<CIM_PSExtentBasedOnPExtent>();
        // A computerName of "host1" gives \\host1\root\cimv2; the default "." targets the local
        // machine.
        var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();
        var query = "select * from CIM_PSExtentBasedOnPExtent";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }
        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject wmi in searcher.Get())
        {
            // Each object the searcher yields becomes one wrapper, so no matches leaves the list
            // empty.
            result.Add(new CIM_PSExtentBasedOnPExtent(wmi));
        }
        return result;
    }
}

}
