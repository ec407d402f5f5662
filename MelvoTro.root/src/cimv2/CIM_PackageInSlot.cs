/*
 * Lists every CIM_PackageInSlot instance on a computer and wraps each one in a typed object.
 * GetInstances connects to root\cimv2, runs a WQL select with an optional where clause and wraps
 * each result. The properties then read and write the wrapped ManagementObject by property name.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

public class CIM_PackageInSlot
{
    public ManagementObject ManagementObject { get; set; }
    public string Antecedent
    {
        // The as cast gives null when the value is absent or is not a string.
        get { return ManagementObject["Antecedent"] as string; }
        set { ManagementObject["Antecedent"] = value; }
    }
    public string Dependent
    {
        get { return ManagementObject["Dependent"] as string; }
        set { ManagementObject["Dependent"] = value; }
    }
    public CIM_PackageInSlot(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    public static IList<CIM_PackageInSlot> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var result = new List<CIM_PackageInSlot>();
        var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();
        var query = "select * from CIM_PackageInSlot";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }
        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        // The number fills the minutes slot, so the default 20 means a 20-minute query timeout.
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject wmi in searcher.Get())
        {
            result.Add(new CIM_PackageInSlot(wmi));
        }
        return result;
    }
}

}
