/*
 * Collects Win32_LogicalDiskToPartition instances from a computer as typed wrappers. Each wrapper
 * reads and writes the Antecedent and Dependent references and the two address values on its
 * single ManagementObject. GetInstances builds the scope, connects, extends the select with any
 * filter and wraps the results.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

public class Win32_LogicalDiskToPartition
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
        // Null when the instance leaves the value unset or holds something other than a boxed
        // UInt64.
        get { return ManagementObject["StartingAddress"] as UInt64?; }
        set { ManagementObject["StartingAddress"] = value; }
    }
    public Win32_LogicalDiskToPartition(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    public static IList<Win32_LogicalDiskToPartition> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var result = new List<Win32_LogicalDiskToPartition>();
        var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();
        var query = "select * from Win32_LogicalDiskToPartition";
        if (!string.IsNullOrEmpty(filter))
        {
            // For example, a filter of "StartingAddress > 0" produces "select * from
            // Win32_LogicalDiskToPartition where StartingAddress > 0".
            query += " where " + filter;
        }
        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject wmi in searcher.Get())
        {
            // No matches yields an empty list rather than null.
            result.Add(new Win32_LogicalDiskToPartition(wmi));
        }
        return result;
    }
}

}
