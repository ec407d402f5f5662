/*
 * Gathers Win32_DependentService association instances from a local or remote computer as typed
 * wrappers. Each carries the Antecedent and Dependent references plus TypeOfDependency, all read
 * from and written to one shared ManagementObject that GetInstances obtains from a WQL query.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

public class Win32_DependentService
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
        get { return ManagementObject["TypeOfDependency"] as UInt32?; }
        // Assigning changes only the local copy held by the wrapper; nothing here writes it back
        // to the computer.
        set { ManagementObject["TypeOfDependency"] = value; }
    }
    public Win32_DependentService(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    public static IList<Win32_DependentService> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var result = new List<Win32_DependentService>();
        var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();
        var query = "select * from Win32_DependentService";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }
        var objectQuery = new ObjectQuery(query);
        using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
        {
            // connectTimeout is taken as minutes and applies to the query, not to the Connect call
            // above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            using (var collection = searcher.Get())
            {
                foreach (ManagementObject wmi in collection)
                {
                    result.Add(new Win32_DependentService(wmi));
                }
            }
        }
        return result;
    }
}

}
