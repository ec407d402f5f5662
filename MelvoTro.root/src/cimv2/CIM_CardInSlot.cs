/*
 * Fetches all CIM_CardInSlot association instances from a local or remote computer as typed
 * wrappers. GetInstances builds the scope path, connects, appends any filter as a where clause and
 * wraps each returned object. Antecedent and Dependent are then reached through that shared
 * ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

public class CIM_CardInSlot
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
    public CIM_CardInSlot(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    public static IList<CIM_CardInSlot> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var result = new List<CIM_CardInSlot>();
        // A computerName of "." gives \\.\root\cimv2, the local machine, while "host1" gives
        // \\host1\root\cimv2.
        var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();
        var query = "select * from CIM_CardInSlot";
        // A null or empty filter leaves the select unfiltered.
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }
        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject wmi in searcher.Get())
        {
            result.Add(new CIM_CardInSlot(wmi));
        }
        return result;
    }
}

}
