/*
 * Wraps one WMI performance-data instance describing a terminal-services session, and queries the
 * root\cimv2 namespace of a local or remote machine for all such instances. GetInstances connects
 * a scope, builds a WQL select with an optional where clause, and passes each returned
 * ManagementObject to the constructor. Every property reads or writes the wrapped object by a
 * fixed property name on each access. Nothing is cached, and that one reference is the wrapper's
 * only state. Numeric properties are nullable, with null standing for an empty value or one boxed
 * as a different type.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2;

/// <summary>
/// Every accessor dereferences ManagementObject without a check, so a wrapper holding null throws
/// NullReferenceException on any property access.
/// </summary>
public class Win32_PerfFormattedData_TermService_TerminalServicesSession
{
    /// <summary>
    /// Replacing this reference redirects all later reads and writes to the new object.
    /// </summary>
    public ManagementObject ManagementObject { get; set; }

    /// <summary>
    /// Caption
    /// </summary>
    public string Caption
    {
        // The as cast yields null both when the WMI value is null and when it is not a string, so
        // the two cases look the same to callers.
        get { return ManagementObject["Caption"] as string; }
        // Assignment changes only this in-memory object; System.Management sends changes to WMI
        // only on a Put call, which this class never makes.
        set { ManagementObject["Caption"] = value ; }
    }

    /// <summary>
    /// Description
    /// </summary>
    public string Description
    {
        get { return ManagementObject["Description"] as string; }
        set { ManagementObject["Description"] = value ; }
    }

    /// <summary>
    /// Frequency_Object
    /// </summary>
    public ulong? Frequency_Object
    {
        // as ulong? unboxes only a boxed ulong: a stored ulong 10000000 reads as 10000000, while a
        // value boxed as uint reads as null instead of throwing.
        get { return ManagementObject["Frequency_Object"] as ulong?; }
        set { ManagementObject["Frequency_Object"] = value ; }
    }

    /// <summary>
    /// Frequency_PerfTime
    /// </summary>
    public ulong? Frequency_PerfTime
    {
        get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
        set { ManagementObject["Frequency_PerfTime"] = value ; }
    }

    /// <summary>
    /// Frequency_Sys100NS
    /// </summary>
    public ulong? Frequency_Sys100NS
    {
        get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
        set { ManagementObject["Frequency_Sys100NS"] = value ; }
    }

    /// <summary>
    /// HandleCount
    /// </summary>
    public uint? HandleCount
    {
        // The uint? accessors apply the same rule with uint, so a boxed ulong here reads as null.
        get { return ManagementObject["HandleCount"] as uint?; }
        set { ManagementObject["HandleCount"] = value ; }
    }

    /// <summary>
    /// Name
    /// </summary>
    public string Name
    {
        get { return ManagementObject["Name"] as string; }
        set { ManagementObject["Name"] = value ; }
    }

    /// <summary>
    /// PageFaultsPersec
    /// </summary>
    public uint? PageFaultsPersec
    {
        get { return ManagementObject["PageFaultsPersec"] as uint?; }
        set { ManagementObject["PageFaultsPersec"] = value ; }
    }

    /// <summary>
    /// PageFileBytes
    /// </summary>
    public ulong? PageFileBytes
    {
        get { return ManagementObject["PageFileBytes"] as ulong?; }
        set { ManagementObject["PageFileBytes"] = value ; }
    }

    /// <summary>
    /// PageFileBytesPeak
    /// </summary>
    public ulong? PageFileBytesPeak
    {
        get { return ManagementObject["PageFileBytesPeak"] as ulong?; }
        set { ManagementObject["PageFileBytesPeak"] = value ; }
    }

    /// <summary>
    /// PercentPrivilegedTime
    /// </summary>
    public ulong? PercentPrivilegedTime
    {
        get { return ManagementObject["PercentPrivilegedTime"] as ulong?; }
        set { ManagementObject["PercentPrivilegedTime"] = value ; }
    }

    /// <summary>
    /// PercentProcessorTime
    /// </summary>
    public ulong? PercentProcessorTime
    {
        get { return ManagementObject["PercentProcessorTime"] as ulong?; }
        set { ManagementObject["PercentProcessorTime"] = value ; }
    }

    /// <summary>
    /// PercentUserTime
    /// </summary>
    public ulong? PercentUserTime
    {
        get { return ManagementObject["PercentUserTime"] as ulong?; }
        set { ManagementObject["PercentUserTime"] = value ; }
    }

    /// <summary>
    /// PoolNonpagedBytes
    /// </summary>
    public uint? PoolNonpagedBytes
    {
        get { return ManagementObject["PoolNonpagedBytes"] as uint?; }
        set { ManagementObject["PoolNonpagedBytes"] = value ; }
    }

    /// <summary>
    /// PoolPagedBytes
    /// </summary>
    public uint? PoolPagedBytes
    {
        get { return ManagementObject["PoolPagedBytes"] as uint?; }
        set { ManagementObject["PoolPagedBytes"] = value ; }
    }

    /// <summary>
    /// PrivateBytes
    /// </summary>
    public ulong? PrivateBytes
    {
        get { return ManagementObject["PrivateBytes"] as ulong?; }
        set { ManagementObject["PrivateBytes"] = value ; }
    }

    /// <summary>
    /// ThreadCount
    /// </summary>
    public uint? ThreadCount
    {
        get { return ManagementObject["ThreadCount"] as uint?; }
        set { ManagementObject["ThreadCount"] = value ; }
    }

    /// <summary>
    /// Timestamp_Object
    /// </summary>
    public ulong? Timestamp_Object
    {
        get { return ManagementObject["Timestamp_Object"] as ulong?; }
        set { ManagementObject["Timestamp_Object"] = value ; }
    }

    /// <summary>
    /// Timestamp_PerfTime
    /// </summary>
    public ulong? Timestamp_PerfTime
    {
        get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
        set { ManagementObject["Timestamp_PerfTime"] = value ; }
    }

    /// <summary>
    /// Timestamp_Sys100NS
    /// </summary>
    public ulong? Timestamp_Sys100NS
    {
        get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
        set { ManagementObject["Timestamp_Sys100NS"] = value ; }
    }

    /// <summary>
    /// VirtualBytes
    /// </summary>
    public ulong? VirtualBytes
    {
        get { return ManagementObject["VirtualBytes"] as ulong?; }
        set { ManagementObject["VirtualBytes"] = value ; }
    }

    /// <summary>
    /// VirtualBytesPeak
    /// </summary>
    public ulong? VirtualBytesPeak
    {
        get { return ManagementObject["VirtualBytesPeak"] as ulong?; }
        set { ManagementObject["VirtualBytesPeak"] = value ; }
    }

    /// <summary>
    /// WorkingSet
    /// </summary>
    public ulong? WorkingSet
    {
        get { return ManagementObject["WorkingSet"] as ulong?; }
        set { ManagementObject["WorkingSet"] = value ; }
    }

    /// <summary>
    /// WorkingSetPeak
    /// </summary>
    public ulong? WorkingSetPeak
    {
        get { return ManagementObject["WorkingSetPeak"] as ulong?; }
        set { ManagementObject["WorkingSetPeak"] = value ; }
    }

    /// <summary>
    /// Stores the argument unchanged; null is accepted here and only fails at the first property
    /// access.
    /// </summary>
    public Win32_PerfFormattedData_TermService_TerminalServicesSession(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    /// <summary>
    /// Return a collection of instances of a WMI class.
    /// You can filter the returned instances with a WMI querystring and also specify a source computer.
    /// </summary>
    /// <param name="computerName">the source computer (optional). assume localhost if not specified.</param>
    /// <param name="filter">a query string used to filter the WMI result set. ex: "Name='MyName'" (optional).</param>
    /// <param name="connectTimeout">query timeout value in minutes (optional).</param>
    public static IList<Win32_PerfFormattedData_TermService_TerminalServicesSession> GetInstances(string computerName = ".", string filter = "",
        int connectTimeout = 20
    )
    {
        // Returned even when no instance matches, so an empty result is an empty list rather than
        // null.
        var instances = new List<Win32_PerfFormattedData_TermService_TerminalServicesSession>();

        // The default "." gives \\.\root\cimv2 on the local machine; "srv01" gives
        // \\srv01\root\cimv2.
        var scope = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
        // Connecting first makes an unreachable host or denied access throw here, before the query
        // is built.
        scope.Connect();

        var sql = "select * from Win32_PerfFormattedData_TermService_TerminalServicesSession";

        // The filter is inserted verbatim after " where ", so it must be a complete WQL condition
        // with its own quoting: Name='X' gives select * from
        // Win32_PerfFormattedData_TermService_TerminalServicesSession where Name='X', and a null
        // or empty filter leaves the select unfiltered.
        if (!string.IsNullOrEmpty(filter)) sql = $"{sql} where {filter}";

        var query = new ObjectQuery(sql);

        var searcher = new ManagementObjectSearcher(scope, query);
        // TimeSpan takes hours, minutes and seconds here, so connectTimeout counts minutes: the
        // default 20 becomes a 20-minute timeout.
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

        // Get runs the query; each result is wrapped by reference, and the list keeps the order in
        // which the collection enumerates them.
        foreach (ManagementObject item in searcher.Get()) instances.Add(new Win32_PerfFormattedData_TermService_TerminalServicesSession(item));

        return instances;
    }
}
