/*
 * Wraps one Win32_Perf object read from the Root\WMI namespace and exposes its caption, name, and
 * raw frequency and timestamp fields as nullable properties backed by that object. GetInstances
 * connects, runs a select with an optional verbatim where clause, and wraps each result in
 * enumeration order.
 */
using System.Collections.Generic;
using System.Management;
using System;

namespace MelvoTro.root.wmi {
// Win32_Perf
public class Win32_Perf
{
    /// <summary>
    /// Each getter and setter indexes this object by property name, so it must be non-null.
    /// </summary>
    public ManagementObject ManagementObject { get; set; }
    
    public String Caption
    {
        get { return  ManagementObject["Caption"] as String; }
        set{ ManagementObject["Caption"] = value; }
    }
    public String Description
    {
        get { return  ManagementObject["Description"] as String; }
        set{ ManagementObject["Description"] = value; }
    }
    /// <summary>
    /// Frequency and timestamp values are passed through unchanged, and a value stored as a type
    /// other than UInt64 reads as null.
    /// </summary>
    public UInt64? Frequency_Object
    {
        get { return  ManagementObject["Frequency_Object"] as UInt64?; }
        set{ ManagementObject["Frequency_Object"] = value; }
    }
    public UInt64? Frequency_PerfTime
    {
        get { return  ManagementObject["Frequency_PerfTime"] as UInt64?; }
        set{ ManagementObject["Frequency_PerfTime"] = value; }
    }
    public UInt64? Frequency_Sys100NS
    {
        get { return  ManagementObject["Frequency_Sys100NS"] as UInt64?; }
        set{ ManagementObject["Frequency_Sys100NS"] = value; }
    }
    public String Name
    {
        get { return  ManagementObject["Name"] as String; }
        set{ ManagementObject["Name"] = value; }
    }
    public UInt64? Timestamp_Object
    {
        get { return  ManagementObject["Timestamp_Object"] as UInt64?; }
        set{ ManagementObject["Timestamp_Object"] = value; }
    }
    public UInt64? Timestamp_PerfTime
    {
        get { return  ManagementObject["Timestamp_PerfTime"] as UInt64?; }
        set{ ManagementObject["Timestamp_PerfTime"] = value; }
    }
    public UInt64? Timestamp_Sys100NS
    {
        get { return  ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
        set{ ManagementObject["Timestamp_Sys100NS"] = value; }
    }
        public Win32_Perf(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_Perf> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_Perf> instances = new List<Win32_Perf>();
            // The namespace is fixed to Root\WMI whatever computerName is; "." targets the local
            // machine.
            ManagementScope mgmtScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            mgmtScope.Connect();
            string query = "select * from Win32_Perf";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }
            ObjectQuery mgmtQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(mgmtScope, mgmtQuery);
            // With the default of 20, the query may run for up to 20 minutes, since the middle
            // TimeSpan argument is minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // searcher.Get() runs the query here, and every returned object becomes one wrapper;
            // when nothing matches, the list is empty.
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new Win32_Perf(obj));
            }
            return instances;
        }

}
}
