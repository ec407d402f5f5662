/*
 * Wraps one WMI object of the CIM_StatisticalInformation class in the Root\WMI namespace and
 * exposes three string properties that read from and write to it by name. GetInstances connects to
 * a machine and runs a select query with an optional where clause. It wraps each returned object
 * and disposes the searcher and result collection before returning the list.
 */
using System.Collections.Generic;
using System.Management;
using System;

namespace MelvoTro.root.wmi {
// CIM_StatisticalInformation
public class CIM_StatisticalInformation
{
    public ManagementObject ManagementObject { get; set; }
    
    public String Caption
    {
        // The as cast returns null both when the property is null and when it holds a non-string
        // value, so callers cannot tell those two cases apart.
        get { return  ManagementObject["Caption"] as String; }
        set{ ManagementObject["Caption"] = value; }
    }
    public String Description
    {
        get { return  ManagementObject["Description"] as String; }
        set{ ManagementObject["Description"] = value; }
    }
    public String Name
    {
        get { return  ManagementObject["Name"] as String; }
        set{ ManagementObject["Name"] = value; }
    }
        public CIM_StatisticalInformation(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<CIM_StatisticalInformation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CIM_StatisticalInformation> instances = new List<CIM_StatisticalInformation>();
            ManagementScope mgmtScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            mgmtScope.Connect();
            string query = "select * from CIM_StatisticalInformation";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }
            ObjectQuery mgmtQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(mgmtScope, mgmtQuery))
            {
                // TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the default
                // of 20 gives a 20-minute query timeout.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        instances.Add(new CIM_StatisticalInformation(obj));
                    }
                }
            }
            return instances;
        }

}
}
