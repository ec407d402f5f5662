/*
 * Wraps one MSiSCSI_RequestTimeStatistics object from Root\WMI and exposes its timing, identity
 * and counter fields as nullable properties that read and write the underlying object by name. The
 * Frequency_ and Timestamp_ pairs are returned raw; nothing here computes rates or durations from
 * them. GetInstances connects, queries with an optional where clause and wraps each result,
 * disposing the searcher and result collection before returning the list.
 */
using System.Collections.Generic;
using System.Management;
using System;

namespace MelvoTro.root.wmi {
// MSiSCSI_RequestTimeStatistics
public class MSiSCSI_RequestTimeStatistics
{
    public ManagementObject ManagementObject { get; set; }
    
    public Boolean? Active
    {
        get { return  ManagementObject["Active"] as Boolean?; }
        set{ ManagementObject["Active"] = value; }
    }
    /// <summary>
    /// Returns null when the field holds null or is boxed as a type other than UInt32, because the
    /// as cast does not convert between numeric types.
    /// </summary>
    public UInt32? AverageProcessingTime
    {
        get { return  ManagementObject["AverageProcessingTime"] as UInt32?; }
        set{ ManagementObject["AverageProcessingTime"] = value; }
    }
    public String Caption
    {
        get { return  ManagementObject["Caption"] as String; }
        set{ ManagementObject["Caption"] = value; }
    }
    public UInt32? CID
    {
        get { return  ManagementObject["CID"] as UInt32?; }
        set{ ManagementObject["CID"] = value; }
    }
    public String Description
    {
        get { return  ManagementObject["Description"] as String; }
        set{ ManagementObject["Description"] = value; }
    }
    /// <summary>
    /// The three Frequency_ and three Timestamp_ properties are unboxed only as UInt64; any other
    /// stored type reads as null.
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
    public String InstanceName
    {
        get { return  ManagementObject["InstanceName"] as String; }
        set{ ManagementObject["InstanceName"] = value; }
    }
    public String iSCSIName
    {
        get { return  ManagementObject["iSCSIName"] as String; }
        set{ ManagementObject["iSCSIName"] = value; }
    }
    public UInt32? MaximumProcessingTime
    {
        get { return  ManagementObject["MaximumProcessingTime"] as UInt32?; }
        set{ ManagementObject["MaximumProcessingTime"] = value; }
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
    public UInt64? UniqueAdapterId
    {
        get { return  ManagementObject["UniqueAdapterId"] as UInt64?; }
        set{ ManagementObject["UniqueAdapterId"] = value; }
    }
    public UInt64? USID
    {
        get { return  ManagementObject["USID"] as UInt64?; }
        set{ ManagementObject["USID"] = value; }
    }
        public MSiSCSI_RequestTimeStatistics(ManagementObject obj)
        {
            // The wrapper keeps the reference it is given without copying or checking it, so a
            // null obj makes every later property access throw.
            ManagementObject = obj;
        }

        public static IList<MSiSCSI_RequestTimeStatistics> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSiSCSI_RequestTimeStatistics> instances = new List<MSiSCSI_RequestTimeStatistics>();
            // The scope path is built by string concatenation: computerName "." addresses the
            // local machine, and "srv1" gives \\srv1\Root\WMI.
            ManagementScope mgmtScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            mgmtScope.Connect();
            string query = "select * from MSiSCSI_RequestTimeStatistics";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text goes into the WQL unchanged after " where ", so it must already
                // be valid WQL for this class's properties.
                query += " where " + filter;
            }
            ObjectQuery mgmtQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(mgmtScope, mgmtQuery))
            {
                // TimeSpan(hours, minutes, seconds) reads connectTimeout as minutes, and the limit
                // applies to the query because Connect has already finished.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // The using blocks dispose the result collection and then the searcher once the
                // loop ends, while the list keeps its references to the wrapped objects.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        instances.Add(new MSiSCSI_RequestTimeStatistics(obj));
                    }
                }
            }
            return instances;
        }

}
}
