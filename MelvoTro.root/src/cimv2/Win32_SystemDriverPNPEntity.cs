/*
 * Gathers Win32_SystemDriverPNPEntity association instances from a computer as typed wrappers.
 * GetInstances builds the scope, connects, adds any filter to the select and wraps each returned
 * object. The Antecedent and Dependent properties then operate on that shared ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

public class Win32_SystemDriverPNPEntity
{
    public ManagementObject ManagementObject { get; set; }
    public string Antecedent
    {
        get { return ManagementObject["Antecedent"] as string; }
        // Assignment changes only the local copy inside the wrapper; nothing here writes it back
        // to the computer.
        set { ManagementObject["Antecedent"] = value; }
    }
    public string Dependent
    {
        get { return ManagementObject["Dependent"] as string; }
        set { ManagementObject["Dependent"] = value; }
    }
    public Win32_SystemDriverPNPEntity(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    public static IList<Win32_SystemDriverPNPEntity> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var result = new List<Win32_SystemDriverPNPEntity>();
        var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();
        var query = "select * from Win32_SystemDriverPNPEntity";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }
        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        // The number is treated as minutes and limits the query, not the earlier Connect call.
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject wmi in searcher.Get())
        {
            result.Add(new Win32_SystemDriverPNPEntity(wmi));
        }
        return result;
    }
}

}
