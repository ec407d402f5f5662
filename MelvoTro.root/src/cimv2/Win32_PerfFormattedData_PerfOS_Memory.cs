/*
 * Exposes one instance of the WMI formatted memory performance class as typed C# properties, and
 * provides a static query that builds such wrappers from a computer's root\cimv2 namespace.
 * GetInstances connects a scope, runs a WQL select with an optional where clause, and passes each
 * returned ManagementObject to the constructor. Every getter and setter goes straight through the
 * wrapped object's string indexer, so nothing is cached. Reads always show the wrapped object's
 * current values, and any other holder of that same ManagementObject sees the same state.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2;

public class Win32_PerfFormattedData_PerfOS_Memory
{
    /// <summary>
    /// Backing object for every property below, so replacing it retargets all of them at once.
    /// While it is null, every property access throws NullReferenceException.
    /// </summary>
    public ManagementObject ManagementObject { get; set; }
    
    /// <summary>
    /// The getter uses "as", so a stored value that is null, or boxed as a numeric type other than
    /// the one declared here, comes back as null instead of throwing. Asking the indexer for a name
    /// the WMI class lacks throws a ManagementException. The setter changes only the wrapped
    /// object, through the same indexer.
    /// </summary>
    public ulong? AvailableBytes                        { get => ManagementObject["AvailableBytes"] as ulong?; set => ManagementObject["AvailableBytes"] = value; }
    public ulong? AvailableKBytes                       { get => ManagementObject["AvailableKBytes"] as ulong?; set => ManagementObject["AvailableKBytes"] = value; }
    public ulong? AvailableMBytes                       { get => ManagementObject["AvailableMBytes"] as ulong?; set => ManagementObject["AvailableMBytes"] = value; }
    public ulong? CacheBytes                            { get => ManagementObject["CacheBytes"] as ulong?; set => ManagementObject["CacheBytes"] = value; }
    public ulong? CacheBytesPeak                        { get => ManagementObject["CacheBytesPeak"] as ulong?; set => ManagementObject["CacheBytesPeak"] = value; }
    /// <summary>
    /// Declared uint? while the byte counts are ulong?. Unboxing through "as" needs the exact type,
    /// so a value stored as uint but read through a ulong? getter gives null.
    /// </summary>
    public uint? CacheFaultsPersec                      { get => ManagementObject["CacheFaultsPersec"] as uint?; set => ManagementObject["CacheFaultsPersec"] = value; }
    public string Caption                               { get => ManagementObject["Caption"] as string; set => ManagementObject["Caption"] = value; }
    public ulong? CommitLimit                           { get => ManagementObject["CommitLimit"] as ulong?; set => ManagementObject["CommitLimit"] = value; }
    public ulong? CommittedBytes                        { get => ManagementObject["CommittedBytes"] as ulong?; set => ManagementObject["CommittedBytes"] = value; }
    public uint? DemandZeroFaultsPersec                 { get => ManagementObject["DemandZeroFaultsPersec"] as uint?; set => ManagementObject["DemandZeroFaultsPersec"] = value; }
    public string Description                           { get => ManagementObject["Description"] as string; set => ManagementObject["Description"] = value; }
    public ulong? FreeAndZeroPageListBytes              { get => ManagementObject["FreeAndZeroPageListBytes"] as ulong?; set => ManagementObject["FreeAndZeroPageListBytes"] = value; }
    public uint? FreeSystemPageTableEntries             { get => ManagementObject["FreeSystemPageTableEntries"] as uint?; set => ManagementObject["FreeSystemPageTableEntries"] = value; }
    /// <summary>
    /// Frequency_ and Timestamp_ values are passed through like any other property; this class does
    /// no arithmetic with them.
    /// </summary>
    public ulong? Frequency_Object                      { get => ManagementObject["Frequency_Object"] as ulong?; set => ManagementObject["Frequency_Object"] = value; }
    public ulong? Frequency_PerfTime                    { get => ManagementObject["Frequency_PerfTime"] as ulong?; set => ManagementObject["Frequency_PerfTime"] = value; }
    public ulong? Frequency_Sys100NS                    { get => ManagementObject["Frequency_Sys100NS"] as ulong?; set => ManagementObject["Frequency_Sys100NS"] = value; }
    public uint? LongTermAverageStandbyCacheLifetimes   { get => ManagementObject["LongTermAverageStandbyCacheLifetimes"] as uint?; set => ManagementObject["LongTermAverageStandbyCacheLifetimes"] = value; }
    public ulong? ModifiedPageListBytes                 { get => ManagementObject["ModifiedPageListBytes"] as ulong?; set => ManagementObject["ModifiedPageListBytes"] = value; }
    public string Name                                  { get => ManagementObject["Name"] as string; set => ManagementObject["Name"] = value; }
    public uint? PageFaultsPersec                       { get => ManagementObject["PageFaultsPersec"] as uint?; set => ManagementObject["PageFaultsPersec"] = value; }
    public uint? PageReadsPersec                        { get => ManagementObject["PageReadsPersec"] as uint?; set => ManagementObject["PageReadsPersec"] = value; }
    public uint? PagesInputPersec                       { get => ManagementObject["PagesInputPersec"] as uint?; set => ManagementObject["PagesInputPersec"] = value; }
    public uint? PagesOutputPersec                      { get => ManagementObject["PagesOutputPersec"] as uint?; set => ManagementObject["PagesOutputPersec"] = value; }
    public uint? PagesPersec                            { get => ManagementObject["PagesPersec"] as uint?; set => ManagementObject["PagesPersec"] = value; }
    public uint? PageWritesPersec                       { get => ManagementObject["PageWritesPersec"] as uint?; set => ManagementObject["PageWritesPersec"] = value; }
    public uint? PercentCommittedBytesInUse             { get => ManagementObject["PercentCommittedBytesInUse"] as uint?; set => ManagementObject["PercentCommittedBytesInUse"] = value; }
    public uint? PoolNonpagedAllocs                     { get => ManagementObject["PoolNonpagedAllocs"] as uint?; set => ManagementObject["PoolNonpagedAllocs"] = value; }
    public ulong? PoolNonpagedBytes                     { get => ManagementObject["PoolNonpagedBytes"] as ulong?; set => ManagementObject["PoolNonpagedBytes"] = value; }
    public uint? PoolPagedAllocs                        { get => ManagementObject["PoolPagedAllocs"] as uint?; set => ManagementObject["PoolPagedAllocs"] = value; }
    public ulong? PoolPagedBytes                        { get => ManagementObject["PoolPagedBytes"] as ulong?; set => ManagementObject["PoolPagedBytes"] = value; }
    public ulong? PoolPagedResidentBytes                { get => ManagementObject["PoolPagedResidentBytes"] as ulong?; set => ManagementObject["PoolPagedResidentBytes"] = value; }
    public ulong? StandbyCacheCoreBytes                 { get => ManagementObject["StandbyCacheCoreBytes"] as ulong?; set => ManagementObject["StandbyCacheCoreBytes"] = value; }
    public ulong? StandbyCacheNormalPriorityBytes       { get => ManagementObject["StandbyCacheNormalPriorityBytes"] as ulong?; set => ManagementObject["StandbyCacheNormalPriorityBytes"] = value; }
    public ulong? StandbyCacheReserveBytes              { get => ManagementObject["StandbyCacheReserveBytes"] as ulong?; set => ManagementObject["StandbyCacheReserveBytes"] = value; }
    public ulong? SystemCacheResidentBytes              { get => ManagementObject["SystemCacheResidentBytes"] as ulong?; set => ManagementObject["SystemCacheResidentBytes"] = value; }
    public ulong? SystemCodeResidentBytes               { get => ManagementObject["SystemCodeResidentBytes"] as ulong?; set => ManagementObject["SystemCodeResidentBytes"] = value; }
    public ulong? SystemCodeTotalBytes                  { get => ManagementObject["SystemCodeTotalBytes"] as ulong?; set => ManagementObject["SystemCodeTotalBytes"] = value; }
    public ulong? SystemDriverResidentBytes             { get => ManagementObject["SystemDriverResidentBytes"] as ulong?; set => ManagementObject["SystemDriverResidentBytes"] = value; }
    public ulong? SystemDriverTotalBytes                { get => ManagementObject["SystemDriverTotalBytes"] as ulong?; set => ManagementObject["SystemDriverTotalBytes"] = value; }
    public ulong? Timestamp_Object                      { get => ManagementObject["Timestamp_Object"] as ulong?; set => ManagementObject["Timestamp_Object"] = value; }
    public ulong? Timestamp_PerfTime                    { get => ManagementObject["Timestamp_PerfTime"] as ulong?; set => ManagementObject["Timestamp_PerfTime"] = value; }
    public ulong? Timestamp_Sys100NS                    { get => ManagementObject["Timestamp_Sys100NS"] as ulong?; set => ManagementObject["Timestamp_Sys100NS"] = value; }
    public uint? TransitionFaultsPersec                 { get => ManagementObject["TransitionFaultsPersec"] as uint?; set => ManagementObject["TransitionFaultsPersec"] = value; }
    public uint? TransitionPagesRePurposedPersec        { get => ManagementObject["TransitionPagesRePurposedPersec"] as uint?; set => ManagementObject["TransitionPagesRePurposedPersec"] = value; }
    public uint? WriteCopiesPersec                      { get => ManagementObject["WriteCopiesPersec"] as uint?; set => ManagementObject["WriteCopiesPersec"] = value; }

    /// <summary>
    /// Keeps the given reference as is, with no copy or null check, so the caller and the wrapper
    /// share one ManagementObject.
    /// </summary>
    public Win32_PerfFormattedData_PerfOS_Memory(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    /// <summary>
    /// Retrieves a filtered list of Win32_PerfFormattedData_PerfOS_Memory instances.
    /// </summary>
    /// <param name="computerName">The name of the computer to query. Defaults to the local computer.</param>
    /// <param name="filter">An optional WQL filter to apply to the query.</param>
    /// <param name="connectTimeout">Timeout in minutes to wait for a response from the remote computer being queried. Default is 20 minutes. If unit testing, consider using a lower value such as 1 minute.</param>
    /// <returns>A list of Win32_PerfFormattedData_PerfOS_Memory objects.</returns>
    public static IList<Win32_PerfFormattedData_PerfOS_Memory> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        // A query that matches nothing returns this list empty, not null.
        var instances = new List<Win32_PerfFormattedData_PerfOS_Memory>();
        // Yields \\.\root\cimv2 for the default "." (the local machine), and \\name\root\cimv2 for
        // any other value, inserted unchanged.
        var scope = new ManagementScope($@"\\{computerName}\root\cimv2");

        // Connects before the search using the scope's default options, so connectTimeout does not
        // govern this step. There is no catch in this method, so any failure here reaches the
        // caller.
        scope.Connect();

        var query = "select * from Win32_PerfFormattedData_PerfOS_Memory";
        // A null or empty filter leaves the query selecting every instance.
        if (!string.IsNullOrEmpty(filter))
        {
            // The filter is appended verbatim as a condition without the keyword. For example,
            // "Name = 'x'" gives select * from Win32_PerfFormattedData_PerfOS_Memory where Name =
            // 'x'.
            query += " where " + filter;
        }

        var managementOperationObserver = new ObjectQuery(query);
        using var searcher              = new ManagementObjectSearcher(scope, managementOperationObserver);

        // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot. The default
        // 20 gives 20 minutes, and 90 rolls over to 1 h 30 min.
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

        // Runs the query. The collection and the searcher are both disposed when the method exits,
        // after the loop has wrapped every element.
        using var targetInstances = searcher.Get();
        foreach (ManagementObject instance in targetInstances)
        {
            // The foreach casts each element to ManagementObject, and the list keeps the order in
            // which the collection yields them.
            instances.Add(new Win32_PerfFormattedData_PerfOS_Memory(instance));
        }
        // Reached only when connect, query and enumeration all succeed, so an exception never
        // returns a partial list.
        return instances;
    }
}
