/*
 * Returns every Win32_DfsNodeTarget association instance on a local or remote computer as typed
 * wrappers. GetInstances connects to root\cimv2, runs the select with an optional filter and wraps
 * each result. Antecedent and Dependent then read and write the wrapped ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

public class Win32_DfsNodeTarget
{
    public ManagementObject ManagementObject { get; set; }
    public string Antecedent
    {
        // The as cast yields null when the value is absent or not a string.
        get { return ManagementObject["Antecedent"] as string; }
        set { ManagementObject["Antecedent"] = value; }
    }
    public string Dependent
    {
        get { return ManagementObject["Dependent"] as string; }
        set { ManagementObject["Dependent"] = value; }
    }
    public Win32_DfsNodeTarget(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    public static IList<Win32_DfsNodeTarget> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var result = new List<Win32_DfsNodeTarget>();
        var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();
        var query = "select * from Win32_DfsNodeTarget";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }
        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        // connectTimeout is read as minutes, so the default 20 gives the query a twenty-minute
        // limit.
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject wmi in searcher.Get())
        {
            result.Add(new Win32_DfsNodeTarget(wmi));
        }
        return result;
    }
}

}
