/*
 * Lists Win32_LoggedOnUser association instances on a local or remote computer as typed wrappers.
 * Each wrapper stores one ManagementObject from the query and exposes its Antecedent and Dependent
 * values as properties that read and write it directly.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

public class Win32_LoggedOnUser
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
    public Win32_LoggedOnUser(ManagementObject obj)
    {
        // No null check is made, so a null argument makes every later property access throw
        // NullReferenceException.
        ManagementObject = obj;
    }
    public static IList<Win32_LoggedOnUser> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var result = new List<Win32_LoggedOnUser>();
        var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();
        var query = "select * from Win32_LoggedOnUser";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }
        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject wmi in searcher.Get())
        {
            // Results are wrapped as the searcher yields them; an empty result returns an empty
            // list.
            result.Add(new Win32_LoggedOnUser(wmi));
        }
        return result;
    }
}

}
