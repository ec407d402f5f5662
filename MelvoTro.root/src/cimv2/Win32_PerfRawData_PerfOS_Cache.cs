/*
 * Exposes one instance of the WMI raw cache performance class as typed C# properties, plus a
 * static query that builds such wrappers from a computer's root\cimv2 namespace. The values are
 * raw counters, and this class combines none of them. The *_Base properties and the
 * Frequency_/Timestamp_ properties are there for the caller to turn counts into percentages or
 * rates. GetInstances connects, selects with an optional where clause, and wraps each result. All
 * properties read and write through the wrapped object's indexer on every access, so the wrapper
 * holds no state of its own besides that reference.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2;

public class Win32_PerfRawData_PerfOS_Cache
{
    /// <summary>
    /// Every property dereferences this object, so it must be set before use. Reassigning it makes
    /// all properties report the new instance.
    /// </summary>
    public ManagementObject ManagementObject { get; set; }
    
    /// <summary>
    /// Reads through "as", which yields null when the stored value is null or boxed as a type other
    /// than uint. An unknown property name makes the indexer throw a ManagementException instead.
    /// </summary>
    public uint? AsyncCopyReadsPersec                    { get => ManagementObject["AsyncCopyReadsPersec"] as uint?; set => ManagementObject["AsyncCopyReadsPersec"] = value; }
    public uint? AsyncDataMapsPersec                     { get => ManagementObject["AsyncDataMapsPersec"] as uint?; set => ManagementObject["AsyncDataMapsPersec"] = value; }
    public uint? AsyncFastReadsPersec                    { get => ManagementObject["AsyncFastReadsPersec"] as uint?; set => ManagementObject["AsyncFastReadsPersec"] = value; }
    public uint? AsyncMDLReadsPersec                     { get => ManagementObject["AsyncMDLReadsPersec"] as uint?; set => ManagementObject["AsyncMDLReadsPersec"] = value; }
    public uint? AsyncPinReadsPersec                     { get => ManagementObject["AsyncPinReadsPersec"] as uint?; set => ManagementObject["AsyncPinReadsPersec"] = value; }
    public string Caption                                { get => ManagementObject["Caption"] as string; set => ManagementObject["Caption"] = value; }
    public uint? CopyReadHitsPercent                     { get => ManagementObject["CopyReadHitsPercent"] as uint?; set => ManagementObject["CopyReadHitsPercent"] = value; }
    /// <summary>
    /// A _Base value is the denominator for the counter of the same name. The percentage is value /
    /// base × 100, so 45 over 50 gives 90%. A base of 0 leaves the ratio undefined, and the caller
    /// must check for it before dividing.
    /// </summary>
    public uint? CopyReadHitsPercent_Base                { get => ManagementObject["CopyReadHitsPercent_Base"] as uint?; set => ManagementObject["CopyReadHitsPercent_Base"] = value; }
    public uint? CopyReadsPersec                         { get => ManagementObject["CopyReadsPersec"] as uint?; set => ManagementObject["CopyReadsPersec"] = value; }
    public uint? DataFlushesPersec                       { get => ManagementObject["DataFlushesPersec"] as uint?; set => ManagementObject["DataFlushesPersec"] = value; }
    public uint? DataFlushPagesPersec                    { get => ManagementObject["DataFlushPagesPersec"] as uint?; set => ManagementObject["DataFlushPagesPersec"] = value; }
    public uint? DataMapHitsPercent                      { get => ManagementObject["DataMapHitsPercent"] as uint?; set => ManagementObject["DataMapHitsPercent"] = value; }
    public uint? DataMapHitsPercent_Base                 { get => ManagementObject["DataMapHitsPercent_Base"] as uint?; set => ManagementObject["DataMapHitsPercent_Base"] = value; }
    public uint? DataMapPinsPersec                       { get => ManagementObject["DataMapPinsPersec"] as uint?; set => ManagementObject["DataMapPinsPersec"] = value; }
    /// <summary>
    /// The base for DataMapPinsPersec, read and written like the percent bases above.
    /// </summary>
    public uint? DataMapPinsPersec_Base                  { get => ManagementObject["DataMapPinsPersec_Base"] as uint?; set => ManagementObject["DataMapPinsPersec_Base"] = value; }
    public uint? DataMapsPersec                          { get => ManagementObject["DataMapsPersec"] as uint?; set => ManagementObject["DataMapsPersec"] = value; }
    public string Description                            { get => ManagementObject["Description"] as string; set => ManagementObject["Description"] = value; }
    /// <summary>
    /// DirtyPages and DirtyPageThreshold are declared ulong?, unlike the uint? counters, so each
    /// getter returns a value only for a stored ulong.
    /// </summary>
    public ulong? DirtyPages                             { get => ManagementObject["DirtyPages"] as ulong?; set => ManagementObject["DirtyPages"] = value; }
    public ulong? DirtyPageThreshold                     { get => ManagementObject["DirtyPageThreshold"] as ulong?; set => ManagementObject["DirtyPageThreshold"] = value; }
    public uint? FastReadNotPossiblesPersec              { get => ManagementObject["FastReadNotPossiblesPersec"] as uint?; set => ManagementObject["FastReadNotPossiblesPersec"] = value; }
    public uint? FastReadResourceMissesPersec            { get => ManagementObject["FastReadResourceMissesPersec"] as uint?; set => ManagementObject["FastReadResourceMissesPersec"] = value; }
    public uint? FastReadsPersec                         { get => ManagementObject["FastReadsPersec"] as uint?; set => ManagementObject["FastReadsPersec"] = value; }
    /// <summary>
    /// For a counter that is a running total, a rate needs two samples. It is (count2 − count1) /
    /// ((Timestamp_PerfTime2 − Timestamp_PerfTime1) / Frequency_PerfTime). For example, counts 1000
    /// and 1600 taken 20,000,000 ticks apart at 10,000,000 ticks per second give 300 per second.
    /// </summary>
    public ulong? Frequency_Object                       { get => ManagementObject["Frequency_Object"] as ulong?; set => ManagementObject["Frequency_Object"] = value; }
    public ulong? Frequency_PerfTime                     { get => ManagementObject["Frequency_PerfTime"] as ulong?; set => ManagementObject["Frequency_PerfTime"] = value; }
    public ulong? Frequency_Sys100NS                     { get => ManagementObject["Frequency_Sys100NS"] as ulong?; set => ManagementObject["Frequency_Sys100NS"] = value; }
    public uint? LazyWriteFlushesPersec                  { get => ManagementObject["LazyWriteFlushesPersec"] as uint?; set => ManagementObject["LazyWriteFlushesPersec"] = value; }
    public uint? LazyWritePagesPersec                    { get => ManagementObject["LazyWritePagesPersec"] as uint?; set => ManagementObject["LazyWritePagesPersec"] = value; }
    public uint? MDLReadHitsPercent                      { get => ManagementObject["MDLReadHitsPercent"] as uint?; set => ManagementObject["MDLReadHitsPercent"] = value; }
    public uint? MDLReadHitsPercent_Base                 { get => ManagementObject["MDLReadHitsPercent_Base"] as uint?; set => ManagementObject["MDLReadHitsPercent_Base"] = value; }
    public uint? MDLReadsPersec                          { get => ManagementObject["MDLReadsPersec"] as uint?; set => ManagementObject["MDLReadsPersec"] = value; }
    public string Name                                   { get => ManagementObject["Name"] as string; set => ManagementObject["Name"] = value; }
    public uint? PinReadHitsPercent                      { get => ManagementObject["PinReadHitsPercent"] as uint?; set => ManagementObject["PinReadHitsPercent"] = value; }
    public uint? PinReadHitsPercent_Base                 { get => ManagementObject["PinReadHitsPercent_Base"] as uint?; set => ManagementObject["PinReadHitsPercent_Base"] = value; }
    public uint? PinReadsPersec                          { get => ManagementObject["PinReadsPersec"] as uint?; set => ManagementObject["PinReadsPersec"] = value; }
    public uint? ReadAheadsPersec                        { get => ManagementObject["ReadAheadsPersec"] as uint?; set => ManagementObject["ReadAheadsPersec"] = value; }
    public uint? SyncCopyReadsPersec                     { get => ManagementObject["SyncCopyReadsPersec"] as uint?; set => ManagementObject["SyncCopyReadsPersec"] = value; }
    public uint? SyncDataMapsPersec                      { get => ManagementObject["SyncDataMapsPersec"] as uint?; set => ManagementObject["SyncDataMapsPersec"] = value; }
    public uint? SyncFastReadsPersec                     { get => ManagementObject["SyncFastReadsPersec"] as uint?; set => ManagementObject["SyncFastReadsPersec"] = value; }
    public uint? SyncMDLReadsPersec                      { get => ManagementObject["SyncMDLReadsPersec"] as uint?; set => ManagementObject["SyncMDLReadsPersec"] = value; }
    public uint? SyncPinReadsPersec                      { get => ManagementObject["SyncPinReadsPersec"] as uint?; set => ManagementObject["SyncPinReadsPersec"] = value; }
    public ulong? Timestamp_Object                       { get => ManagementObject["Timestamp_Object"] as ulong?; set => ManagementObject["Timestamp_Object"] = value; }
    public ulong? Timestamp_PerfTime                     { get => ManagementObject["Timestamp_PerfTime"] as ulong?; set => ManagementObject["Timestamp_PerfTime"] = value; }
    public ulong? Timestamp_Sys100NS                     { get => ManagementObject["Timestamp_Sys100NS"] as ulong?; set => ManagementObject["Timestamp_Sys100NS"] = value; }

        
    /// <summary>
    /// Stores the caller's reference without a copy or null check, so changes made through the
    /// setters are visible to every holder of that object.
    /// </summary>
    public Win32_PerfRawData_PerfOS_Cache(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    /// <summary>
    /// Retrieves a filtered list of Win32_PerfRawData_PerfOS_Cache instances.
    /// </summary>
    /// <param name="computerName">The name of the computer to query. Defaults to the local computer.</param>
    /// <param name="filter">An optional WQL filter to apply to the query.</param>
    /// <param name="connectTimeout">Timeout in minutes to wait for a response from the remote computer being queried. Default is 20 minutes. If unit testing, consider using a lower value such as 1 minute.</param>
    /// <returns>A list of Win32_PerfRawData_PerfOS_Cache objects.</returns>
    public static IList<Win32_PerfRawData_PerfOS_Cache> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        // Stays empty when nothing matches, and is never returned as null.
        var instances = new List<Win32_PerfRawData_PerfOS_Cache>();
        // computerName goes into the path unchanged. The default "." gives \\.\root\cimv2, which
        // addresses the local machine.
        var scope = new ManagementScope($@"\\{computerName}\root\cimv2");

        // Connects with the scope's default options, before the searcher exists, so the timeout
        // set below does not cover this call. Failures propagate uncaught.
        scope.Connect();

        var query = "select * from Win32_PerfRawData_PerfOS_Cache";
        // Null and empty filters are treated alike, and the query then returns all instances.
        if (!string.IsNullOrEmpty(filter))
        {
            // Appended verbatim after " where ". For example, "Name = 'x'" produces select * from
            // Win32_PerfRawData_PerfOS_Cache where Name = 'x'.
            query += " where " + filter;
        }

        var managementOperationObserver = new ObjectQuery(query);
        // Binds the already connected scope to the query. The searcher is disposed when the method
        // exits.
        using var searcher              = new ManagementObjectSearcher(scope, managementOperationObserver);

        // The minutes argument of TimeSpan(hours, minutes, seconds) receives connectTimeout, so 1
        // means one minute and 20 means twenty.
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

        // Get executes the query, and the resulting collection is disposed at method exit, after
        // enumeration finishes.
        using var targetInstances = searcher.Get();
        foreach (ManagementObject instance in targetInstances)
        {
            // Each enumerated element, cast to ManagementObject by the foreach, is wrapped in
            // collection order.
            instances.Add(new Win32_PerfRawData_PerfOS_Cache(instance));
        }
        // Returned only after every element is wrapped, so an exception during the query or
        // enumeration returns no list.
        return instances;
    }
}
