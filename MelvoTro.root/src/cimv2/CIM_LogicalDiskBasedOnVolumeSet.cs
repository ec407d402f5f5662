/*
 * Returns the CIM_LogicalDiskBasedOnVolumeSet instances on a computer as typed wrappers. Each
 * wrapper keeps one ManagementObject and maps Antecedent, Dependent, StartingAddress and
 * EndingAddress onto its properties by name. GetInstances connects to root\cimv2, runs the select
 * with an optional where clause and wraps what comes back.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

public class CIM_LogicalDiskBasedOnVolumeSet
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
        get { return ManagementObject["EndingAddress"] as UInt64?; }
        set { ManagementObject["EndingAddress"] = value; }
    }
    public UInt64? StartingAddress
    {
        get { return ManagementObject["StartingAddress"] as UInt64?; }
        set { ManagementObject["StartingAddress"] = value; }
    }
    /// <summary>
    /// The object is stored without a null check; passing null makes later property reads and
    /// writes throw NullReferenceException.
    /// </summary>
    public CIM_LogicalDiskBasedOnVolumeSet(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    public static IList<CIM_LogicalDiskBasedOnVolumeSet> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var result = new List<CIM_LogicalDiskBasedOnVolumeSet>();
        var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();
        var query = "select * from CIM_LogicalDiskBasedOnVolumeSet";
        if (!string.IsNullOrEmpty(filter))
        {
            // The filter text goes in unchanged, so it must be a complete WQL condition.
            query += " where " + filter;
        }
        var objectQuery = new ObjectQuery(query);
        using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
        {
        // connectTimeout fills the minutes slot of the TimeSpan and governs the query, not the
        // Connect call.
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        using (var collection = searcher.Get())
        {
        foreach (ManagementObject wmi in collection)
        {
            result.Add(new CIM_LogicalDiskBasedOnVolumeSet(wmi));
        }
        }
        }
        return result;
    }
}

}
