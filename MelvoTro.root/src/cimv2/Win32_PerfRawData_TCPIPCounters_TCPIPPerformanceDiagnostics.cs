/*
 * Wraps one WMI raw performance-data instance of TCP/IP diagnostic counters, and queries the
 * root\cimv2 namespace of a local or remote machine for all such instances. GetInstances connects
 * a scope, builds a WQL select with an optional where clause, runs it, and wraps each returned
 * ManagementObject through the constructor. It disposes the searcher and the result collection on
 * exit. Each property reads or writes the wrapped object by a fixed property name every time it is
 * used. The wrapper caches nothing and does no arithmetic on the values. Counters surface as
 * nullable integers, with null meaning an empty value or one boxed as a different type.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2;

/// <summary>
/// Holds no state besides ManagementObject; every accessor dereferences it unchecked, so a null
/// reference makes any property access throw NullReferenceException.
/// </summary>
public class Win32_PerfRawData_TCPIPCounters_TCPIPPerformanceDiagnostics
{
    /// <summary>
    /// Public and settable: swapping the object redirects every later read and write to it.
    /// </summary>
    public ManagementObject ManagementObject { get; set; }

    /// <summary>
    /// Caption
    /// </summary>
    public string Caption
    {
        // as string returns null for both a null WMI value and a non-string one, so callers cannot
        // tell these apart.
        get { return ManagementObject["Caption"] as string; }
        // Setters change the in-memory object only; System.Management writes to WMI on a Put call,
        // which this class never issues.
        set { ManagementObject["Caption"] = value ; }
    }

    /// <summary>
    /// Deniedconnectorsendrequestsinlowpowermode
    /// </summary>
    public uint? Deniedconnectorsendrequestsinlowpowermode
    {
        // as uint? unboxes only a boxed uint: a stored uint 7 reads as 7, while null or a value
        // boxed as ulong or int reads as null rather than throwing.
        get { return ManagementObject["Deniedconnectorsendrequestsinlowpowermode"] as uint?; }
        set { ManagementObject["Deniedconnectorsendrequestsinlowpowermode"] = value ; }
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
        // The frequency and timestamp accessors use ulong?, so they read null if the stored value
        // is boxed as any other type.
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
    /// IPv4NBLsindicatedwithlowresourceflag
    /// </summary>
    public uint? IPv4NBLsindicatedwithlowresourceflag
    {
        get { return ManagementObject["IPv4NBLsindicatedwithlowresourceflag"] as uint?; }
        set { ManagementObject["IPv4NBLsindicatedwithlowresourceflag"] = value ; }
    }

    /// <summary>
    /// IPv4NBLsindicatedwithoutprevalidation
    /// </summary>
    public uint? IPv4NBLsindicatedwithoutprevalidation
    {
        get { return ManagementObject["IPv4NBLsindicatedwithoutprevalidation"] as uint?; }
        set { ManagementObject["IPv4NBLsindicatedwithoutprevalidation"] = value ; }
    }

    /// <summary>
    /// IPv4NBLsPersecindicatedwithlowresourceflag
    /// </summary>
    public uint? IPv4NBLsPersecindicatedwithlowresourceflag
    {
        // Properties with Persec in their names are read the same way as the others: the raw
        // stored uint is returned, with no division by time and no comparison with an earlier
        // sample.
        get { return ManagementObject["IPv4NBLsPersecindicatedwithlowresourceflag"] as uint?; }
        set { ManagementObject["IPv4NBLsPersecindicatedwithlowresourceflag"] = value ; }
    }

    /// <summary>
    /// IPv4NBLsPersecindicatedwithoutprevalidation
    /// </summary>
    public uint? IPv4NBLsPersecindicatedwithoutprevalidation
    {
        get { return ManagementObject["IPv4NBLsPersecindicatedwithoutprevalidation"] as uint?; }
        set { ManagementObject["IPv4NBLsPersecindicatedwithoutprevalidation"] = value ; }
    }

    /// <summary>
    /// IPv4NBLsPersectreatedasnonprevalidated
    /// </summary>
    public uint? IPv4NBLsPersectreatedasnonprevalidated
    {
        get { return ManagementObject["IPv4NBLsPersectreatedasnonprevalidated"] as uint?; }
        set { ManagementObject["IPv4NBLsPersectreatedasnonprevalidated"] = value ; }
    }

    /// <summary>
    /// IPv4NBLstreatedasnonprevalidated
    /// </summary>
    public uint? IPv4NBLstreatedasnonprevalidated
    {
        get { return ManagementObject["IPv4NBLstreatedasnonprevalidated"] as uint?; }
        set { ManagementObject["IPv4NBLstreatedasnonprevalidated"] = value ; }
    }

    /// <summary>
    /// IPv4outboundNBLsnotprocessedviafastpath
    /// </summary>
    public uint? IPv4outboundNBLsnotprocessedviafastpath
    {
        get { return ManagementObject["IPv4outboundNBLsnotprocessedviafastpath"] as uint?; }
        set { ManagementObject["IPv4outboundNBLsnotprocessedviafastpath"] = value ; }
    }

    /// <summary>
    /// IPv4outboundNBLsPersecnotprocessedviafastpath
    /// </summary>
    public uint? IPv4outboundNBLsPersecnotprocessedviafastpath
    {
        get { return ManagementObject["IPv4outboundNBLsPersecnotprocessedviafastpath"] as uint?; }
        set { ManagementObject["IPv4outboundNBLsPersecnotprocessedviafastpath"] = value ; }
    }

    /// <summary>
    /// IPv6NBLsindicatedwithlowresourceflag
    /// </summary>
    public uint? IPv6NBLsindicatedwithlowresourceflag
    {
        get { return ManagementObject["IPv6NBLsindicatedwithlowresourceflag"] as uint?; }
        set { ManagementObject["IPv6NBLsindicatedwithlowresourceflag"] = value ; }
    }

    /// <summary>
    /// IPv6NBLsindicatedwithoutprevalidation
    /// </summary>
    public uint? IPv6NBLsindicatedwithoutprevalidation
    {
        get { return ManagementObject["IPv6NBLsindicatedwithoutprevalidation"] as uint?; }
        set { ManagementObject["IPv6NBLsindicatedwithoutprevalidation"] = value ; }
    }

    /// <summary>
    /// IPv6NBLsPersecindicatedwithlowresourceflag
    /// </summary>
    public uint? IPv6NBLsPersecindicatedwithlowresourceflag
    {
        get { return ManagementObject["IPv6NBLsPersecindicatedwithlowresourceflag"] as uint?; }
        set { ManagementObject["IPv6NBLsPersecindicatedwithlowresourceflag"] = value ; }
    }

    /// <summary>
    /// IPv6NBLsPersecindicatedwithoutprevalidation
    /// </summary>
    public uint? IPv6NBLsPersecindicatedwithoutprevalidation
    {
        get { return ManagementObject["IPv6NBLsPersecindicatedwithoutprevalidation"] as uint?; }
        set { ManagementObject["IPv6NBLsPersecindicatedwithoutprevalidation"] = value ; }
    }

    /// <summary>
    /// IPv6NBLsPersectreatedasnonprevalidated
    /// </summary>
    public uint? IPv6NBLsPersectreatedasnonprevalidated
    {
        get { return ManagementObject["IPv6NBLsPersectreatedasnonprevalidated"] as uint?; }
        set { ManagementObject["IPv6NBLsPersectreatedasnonprevalidated"] = value ; }
    }

    /// <summary>
    /// IPv6NBLstreatedasnonprevalidated
    /// </summary>
    public uint? IPv6NBLstreatedasnonprevalidated
    {
        get { return ManagementObject["IPv6NBLstreatedasnonprevalidated"] as uint?; }
        set { ManagementObject["IPv6NBLstreatedasnonprevalidated"] = value ; }
    }

    /// <summary>
    /// IPv6outboundNBLsnotprocessedviafastpath
    /// </summary>
    public uint? IPv6outboundNBLsnotprocessedviafastpath
    {
        get { return ManagementObject["IPv6outboundNBLsnotprocessedviafastpath"] as uint?; }
        set { ManagementObject["IPv6outboundNBLsnotprocessedviafastpath"] = value ; }
    }

    /// <summary>
    /// IPv6outboundNBLsPersecnotprocessedviafastpath
    /// </summary>
    public uint? IPv6outboundNBLsPersecnotprocessedviafastpath
    {
        get { return ManagementObject["IPv6outboundNBLsPersecnotprocessedviafastpath"] as uint?; }
        set { ManagementObject["IPv6outboundNBLsPersecnotprocessedviafastpath"] = value ; }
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
    /// TCPconnectrequestsfallenoffloopbackfastpath
    /// </summary>
    public uint? TCPconnectrequestsfallenoffloopbackfastpath
    {
        get { return ManagementObject["TCPconnectrequestsfallenoffloopbackfastpath"] as uint?; }
        set { ManagementObject["TCPconnectrequestsfallenoffloopbackfastpath"] = value ; }
    }

    /// <summary>
    /// TCPconnectrequestsPersecfallenoffloopbackfastpath
    /// </summary>
    public uint? TCPconnectrequestsPersecfallenoffloopbackfastpath
    {
        get { return ManagementObject["TCPconnectrequestsPersecfallenoffloopbackfastpath"] as uint?; }
        set { ManagementObject["TCPconnectrequestsPersecfallenoffloopbackfastpath"] = value ; }
    }

    /// <summary>
    /// TCPinboundsegmentsnotprocessedviafastpath
    /// </summary>
    public uint? TCPinboundsegmentsnotprocessedviafastpath
    {
        get { return ManagementObject["TCPinboundsegmentsnotprocessedviafastpath"] as uint?; }
        set { ManagementObject["TCPinboundsegmentsnotprocessedviafastpath"] = value ; }
    }

    /// <summary>
    /// TCPinboundsegmentsPersecnotprocessedviafastpath
    /// </summary>
    public uint? TCPinboundsegmentsPersecnotprocessedviafastpath
    {
        get { return ManagementObject["TCPinboundsegmentsPersecnotprocessedviafastpath"] as uint?; }
        set { ManagementObject["TCPinboundsegmentsPersecnotprocessedviafastpath"] = value ; }
    }

    /// <summary>
    /// Timestamp_Object
    /// </summary>
    public ulong? Timestamp_Object
    {
        // Returned as stored; this class never combines it with the frequency properties.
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
    /// The argument is kept as is, and a null argument is not rejected here.
    /// </summary>
    public Win32_PerfRawData_TCPIPCounters_TCPIPPerformanceDiagnostics(ManagementObject obj)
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
    public static IList<Win32_PerfRawData_TCPIPCounters_TCPIPPerformanceDiagnostics> GetInstances(string computerName = ".", string filter = "",
        int connectTimeout = 20
    )
    {
        // Stays empty when nothing matches, so callers receive an empty list rather than null.
        var instances = new List<Win32_PerfRawData_TCPIPCounters_TCPIPPerformanceDiagnostics>();

        // computerName is placed after the leading backslashes: the default "." gives
        // \\.\root\cimv2, and "srv01" gives \\srv01\root\cimv2.
        var scope = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
        // An explicit Connect makes connection or access errors surface here as exceptions before
        // any query runs.
        scope.Connect();

        // Selects every property of the class, which is what the accessors above read by name.
        var sql = "select * from Win32_PerfRawData_TCPIPCounters_TCPIPPerformanceDiagnostics";

        // The filter is appended verbatim after " where ", so it must already be a valid WQL
        // condition with its own quotes: Name='X' gives select * from
        // Win32_PerfRawData_TCPIPCounters_TCPIPPerformanceDiagnostics where Name='X', and a null
        // or empty filter adds nothing.
        if (!string.IsNullOrEmpty(filter)) sql = $"{sql} where {filter}";

        var query = new ObjectQuery(sql);

        // The using declaration disposes the searcher when the method exits, whether by return or
        // by an exception from Get or the loop.
        using var searcher = new ManagementObjectSearcher(scope, query);
        // The TimeSpan constructor takes hours, minutes and seconds, so connectTimeout is in
        // minutes: the default 20 gives 20 minutes, and 0 gives TimeSpan.Zero.
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

        // Get executes the query; the collection is also disposed at method exit, which comes
        // after the loop has wrapped every item.
        using var results = searcher.Get();
        // Items are wrapped by reference in enumeration order; the wrappers later read from these
        // same ManagementObject instances.
        foreach (ManagementObject item in results) instances.Add(new Win32_PerfRawData_TCPIPCounters_TCPIPPerformanceDiagnostics(item));

        // The return value is evaluated before the using-declared searcher and collection are
        // disposed, so the list is complete when they are released.
        return instances;
    }
}
