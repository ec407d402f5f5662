/*
 * Fetches Win32_OperatingSystemQFE association instances from a computer as typed wrappers.
 * GetInstances connects to root\cimv2, runs the select with an optional where clause and wraps
 * each result. The wrapper's Antecedent and Dependent properties read and write that object by
 * name.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

public class Win32_OperatingSystemQFE
{
    public ManagementObject ManagementObject { get; set; }
    public string Antecedent
    {
        // The as cast yields null when the value is missing or not a string.
        get { return ManagementObject["Antecedent"] as string; }
        set { ManagementObject["Antecedent"] = value; }
    }
    public string Dependent
    {
        get { return ManagementObject["Dependent"] as string; }
        set { ManagementObject["Dependent"] = value; }
    }
    public Win32_OperatingSystemQFE(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    public static IList<Win32_OperatingSystemQFE> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var result = new List<Win32_OperatingSystemQFE>();
        var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();
        var query = "select * from Win32_OperatingSystemQFE";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }
        var objectQuery = new ObjectQuery(query);
        using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
        {
            // Read as minutes, so the default 20 allows the query twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            using (var collection = searcher.Get())
            {
                foreach (ManagementObject wmi in collection)
                {
                    result.Add(new Win32_OperatingSystemQFE(wmi));
                }
            }
        }
        return result;
    }
}

}
