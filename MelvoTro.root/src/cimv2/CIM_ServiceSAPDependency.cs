/*
 * Fetches CIM_ServiceSAPDependency instances from a computer as typed wrappers. Each wrapper holds
 * one ManagementObject returned by GetInstances, and its Antecedent and Dependent properties read
 * and write that object's values by name.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

public class CIM_ServiceSAPDependency
{
    public ManagementObject ManagementObject { get; set; }
    public string Antecedent
    {
        get { return ManagementObject["Antecedent"] as string; }
        // Setting only changes the local copy; nothing in this class sends it back to the
        // computer.
        set { ManagementObject["Antecedent"] = value; }
    }
    public string Dependent
    {
        get { return ManagementObject["Dependent"] as string; }
        set { ManagementObject["Dependent"] = value; }
    }
    public CIM_ServiceSAPDependency(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    public static IList<CIM_ServiceSAPDependency> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var result = new List<CIM_ServiceSAPDependency>();
        var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
        // Connect runs first, so an unreachable computer or denied access throws before any query
        // is built.
        scope.Connect();
        var query = "select * from CIM_ServiceSAPDependency";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }
        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject wmi in searcher.Get())
        {
            result.Add(new CIM_ServiceSAPDependency(wmi));
        }
        return result;
    }
}

}
