/*
 * Queries a computer for CIM_MemoryWithMedia instances and hands them back as typed wrappers. Each
 * wrapper holds one ManagementObject from the query, and its Antecedent and Dependent properties
 * read and write that object's values by name.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

public class CIM_MemoryWithMedia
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
    /// <summary>
    /// Stores the object as given with no null check, so a null argument makes each later property
    /// access throw NullReferenceException.
    /// </summary>
    public CIM_MemoryWithMedia(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    public static IList<CIM_MemoryWithMedia> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var result = new List<CIM_MemoryWithMedia>();
        var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();
        var query = "select * from CIM_MemoryWithMedia";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }
        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        // Results are wrapped in the order the searcher yields them; no matches gives an empty
        // list, never null.
        foreach (ManagementObject wmi in searcher.Get())
        {
            result.Add(new CIM_MemoryWithMedia(wmi));
        }
        return result;
    }
}

}
