/*
 * Returns all CIM_RunningOS instances on a computer as typed wrappers. GetInstances connects to
 * root\cimv2, runs a WQL select with an optional filter and wraps each result. The properties read
 * and write the wrapped ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

public class CIM_RunningOS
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
    public CIM_RunningOS(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    public static IList<CIM_RunningOS> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var result = new List<CIM_RunningOS>();
        // The default "." gives \\.\root\cimv2, the local machine; another name such as "host1"
        // gives \\host1\root\cimv2.
        var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();
        var query = "select * from CIM_RunningOS";
        if (!string.IsNullOrEmpty(filter))
        {
            // Appended verbatim after " where ", so the caller must supply valid WQL condition
            // text.
            query += " where " + filter;
        }
        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject wmi in searcher.Get())
        {
            result.Add(new CIM_RunningOS(wmi));
        }
        return result;
    }
}

}
