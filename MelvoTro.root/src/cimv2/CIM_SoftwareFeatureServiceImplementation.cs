/*
 * Lists CIM_SoftwareFeatureServiceImplementation instances from a local or remote computer as
 * typed wrappers. GetInstances connects to root\cimv2 and builds a select on this class, extended
 * by an optional where clause. It caps the query with a timeout in minutes and wraps every result;
 * Antecedent and Dependent read and write the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

public class CIM_SoftwareFeatureServiceImplementation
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
    public CIM_SoftwareFeatureServiceImplementation(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    public static IList<CIM_SoftwareFeatureServiceImplementation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var result = new List<CIM_SoftwareFeatureServiceImplementation>();
        var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
        // Connecting before building the query makes an unreachable host or denied access throw
        // here.
        scope.Connect();
        var query = "select * from CIM_SoftwareFeatureServiceImplementation";
        if (!string.IsNullOrEmpty(filter))
        {
            // For example, a filter of "Antecedent is not null" turns the query into "select *
            // from CIM_SoftwareFeatureServiceImplementation where Antecedent is not null".
            query += " where " + filter;
        }
        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject wmi in searcher.Get())
        {
            result.Add(new CIM_SoftwareFeatureServiceImplementation(wmi));
        }
        return result;
    }
}

}
