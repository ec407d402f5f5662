/*
 * Wraps one MSiSCSI_SessionStatistics object from Root\WMI and exposes its byte, PDU and error
 * counters, plus identity and timing fields, as nullable properties that read and write the
 * underlying object by name. Counters are returned as raw UInt64 values with no differencing or
 * rate calculation. GetInstances connects to a machine and runs a select with an optional where
 * clause. It wraps every result in the order returned and disposes its searcher and collection
 * before handing back the list.
 */
using System.Collections.Generic;
using System.Management;
using System;

namespace MelvoTro.root.wmi {
// MSiSCSI_SessionStatistics
public class MSiSCSI_SessionStatistics
{
    /// <summary>
    /// Every accessor shares this object without a null check, so it must be set before any
    /// property is touched.
    /// </summary>
    public ManagementObject ManagementObject { get; set; }
    
    public Boolean? Active
    {
        get { return  ManagementObject["Active"] as Boolean?; }
        set{ ManagementObject["Active"] = value; }
    }
    /// <summary>
    /// A counter boxed as anything other than UInt64 reads as null through the as cast, exactly
    /// like a null field.
    /// </summary>
    public UInt64? BytesReceived
    {
        get { return  ManagementObject["BytesReceived"] as UInt64?; }
        // Assigning null stores null into the property; like every setter here, it changes only
        // the local object, and nothing in this class calls Put.
        set{ ManagementObject["BytesReceived"] = value; }
    }
    public UInt64? BytesSent
    {
        get { return  ManagementObject["BytesSent"] as UInt64?; }
        set{ ManagementObject["BytesSent"] = value; }
    }
    public String Caption
    {
        get { return  ManagementObject["Caption"] as String; }
        set{ ManagementObject["Caption"] = value; }
    }
    public UInt64? ConnectionTimeoutErrors
    {
        get { return  ManagementObject["ConnectionTimeoutErrors"] as UInt64?; }
        set{ ManagementObject["ConnectionTimeoutErrors"] = value; }
    }
    public String Description
    {
        get { return  ManagementObject["Description"] as String; }
        set{ ManagementObject["Description"] = value; }
    }
    public UInt64? DigestErrors
    {
        get { return  ManagementObject["DigestErrors"] as UInt64?; }
        set{ ManagementObject["DigestErrors"] = value; }
    }
    public UInt64? FormatErrors
    {
        get { return  ManagementObject["FormatErrors"] as UInt64?; }
        set{ ManagementObject["FormatErrors"] = value; }
    }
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
    public String Name
    {
        get { return  ManagementObject["Name"] as String; }
        set{ ManagementObject["Name"] = value; }
    }
    public UInt64? PDUCommandsSent
    {
        get { return  ManagementObject["PDUCommandsSent"] as UInt64?; }
        set{ ManagementObject["PDUCommandsSent"] = value; }
    }
    public UInt64? PDUResponsesReceived
    {
        get { return  ManagementObject["PDUResponsesReceived"] as UInt64?; }
        set{ ManagementObject["PDUResponsesReceived"] = value; }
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
        public MSiSCSI_SessionStatistics(ManagementObject obj)
        {
            // Stores the given object as it is; the wrapper adds no state of its own.
            ManagementObject = obj;
        }

        public static IList<MSiSCSI_SessionStatistics> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSiSCSI_SessionStatistics> instances = new List<MSiSCSI_SessionStatistics>();
            ManagementScope mgmtScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connecting first means connection and access errors surface here as exceptions,
            // before any query or result list exists.
            mgmtScope.Connect();
            string query = "select * from MSiSCSI_SessionStatistics";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, filter "Active = TRUE" produces select * from
                // MSiSCSI_SessionStatistics where Active = TRUE, while a null or empty filter
                // leaves the query unfiltered.
                query += " where " + filter;
            }
            ObjectQuery mgmtQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(mgmtScope, mgmtQuery))
            {
                // The timeout is connectTimeout minutes, so the default of 20 equals
                // TimeSpan.FromMinutes(20).
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection results = searcher.Get())
                {
                    // Each enumerated object is wrapped once, so the list count equals the number
                    // of results returned.
                    foreach (ManagementObject obj in results)
                    {
                        instances.Add(new MSiSCSI_SessionStatistics(obj));
                    }
                }
            }
            // The list is empty, not null, when no instance matches.
            return instances;
        }

}
}
