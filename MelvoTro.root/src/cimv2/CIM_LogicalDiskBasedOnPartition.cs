/*
 * Retrieves CIM_LogicalDiskBasedOnPartition instances from a local or remote computer and wraps
 * each in a typed object. The wrapper exposes the two references and the StartingAddress and
 * EndingAddress values, all backed by one ManagementObject. GetInstances supplies those objects
 * from a filtered or unfiltered WQL query.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

public class CIM_LogicalDiskBasedOnPartition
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
        // Setting only changes the wrapper's local copy; nothing in this class sends it back to
        // the computer.
        set { ManagementObject["EndingAddress"] = value; }
    }
    public UInt64? StartingAddress
    {
        get { return ManagementObject["StartingAddress"] as UInt64?; }
        set { ManagementObject["StartingAddress"] = value; }
    }
    public CIM_LogicalDiskBasedOnPartition(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    public static IList<CIM_LogicalDiskBasedOnPartition> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var result = new List<CIM_LogicalDiskBasedOnPartition>();
        // With the default "." the path becomes \\.\root\cimv2, the local machine; any other name
        // targets that host's namespace.
        var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();
        var query = "select * from CIM_LogicalDiskBasedOnPartition";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }
        var objectQuery = new ObjectQuery(query);
        using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
        {
            // The value is read as minutes, so passing 5 gives the searcher a five-minute timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            using (var collection = searcher.Get())
            {
                foreach (ManagementObject wmi in collection)
                {
                    result.Add(new CIM_LogicalDiskBasedOnPartition(wmi));
                }
            }
        }
        return result;
    }
}

}
