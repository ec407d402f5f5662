/*
 * Reads CIM_ServiceServiceDependency instances from a computer into typed wrappers that add a
 * TypeOfDependency value to the two linked references. GetInstances connects to root\cimv2, builds
 * a select on the class plus an optional where clause, sets the timeout and wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

public class CIM_ServiceServiceDependency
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
    public UInt32? TypeOfDependency
    {
        // The as cast yields null when the value is unset or not a boxed UInt32; the numeric code
        // is passed through unchanged.
        get { return ManagementObject["TypeOfDependency"] as UInt32?; }
        set { ManagementObject["TypeOfDependency"] = value; }
    }
    public CIM_ServiceServiceDependency(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    public static IList<CIM_ServiceServiceDependency> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var result = new List<CIM_ServiceServiceDependency>();
        var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();
        var query = "select * from CIM_ServiceServiceDependency";
        if (!string.IsNullOrEmpty(filter))
        {
            // The filter is appended verbatim, so it must already be valid WQL condition text.
            query += " where " + filter;
        }
        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject wmi in searcher.Get())
        {
            result.Add(new CIM_ServiceServiceDependency(wmi));
        }
        return result;
    }
}

}
