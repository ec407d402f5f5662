/*
 * Lists CIM_BasedOn association instances as typed wrappers. Besides the two references, each
 * wrapper exposes StartingAddress and EndingAddress, and all four read and write the wrapped
 * ManagementObject. GetInstances connects, queries with an optional filter and wraps every result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

public class CIM_BasedOn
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
        // The as cast returns null when the address is unset or not a boxed UInt64.
        get { return ManagementObject["EndingAddress"] as UInt64?; }
        set { ManagementObject["EndingAddress"] = value; }
    }
    public UInt64? StartingAddress
    {
        get { return ManagementObject["StartingAddress"] as UInt64?; }
        set { ManagementObject["StartingAddress"] = value; }
    }
    public CIM_BasedOn(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    public static IList<CIM_BasedOn> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var result = new List<CIM_BasedOn>();
        var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
        // Connecting first means an unreachable computer or denied access throws here, before any
        // query is built.
        scope.Connect();
        var query = "select * from CIM_BasedOn";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }
        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject wmi in searcher.Get())
        {
            result.Add(new CIM_BasedOn(wmi));
        }
        return result;
    }
}

}
