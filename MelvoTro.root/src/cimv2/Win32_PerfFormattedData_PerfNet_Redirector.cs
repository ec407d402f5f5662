/*
 * Exposes the WMI class Win32_PerfFormattedData_PerfNet_Redirector from the root\cimv2 namespace
 * as a typed C# object. GetInstances connects to a machine, runs a WQL select over that class with
 * an optional where clause, and wraps each returned ManagementObject in a new instance. Every
 * typed property passes straight through to the wrapped object's indexer by property name. The
 * ManagementObject reference is therefore the only state, and all reads and writes share it.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// Each instance stands for one object returned by the query. The class adds no caching or
    /// validation on top of the wrapped object.
    /// </summary>
    public class Win32_PerfFormattedData_PerfNet_Redirector
    {
        /// <summary>
        /// Every other property reads and writes through this reference, so assigning a different
        /// object redirects all of them at once. It must be non-null before any typed property is
        /// used, because each accessor indexes it directly and a null reference throws
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Reads use an as-cast to ulong?. This yields null both when the WMI value is null and
        /// when the value is boxed as another type such as uint, so a null result does not by
        /// itself show that the counter is absent. Writes box the nullable, so assigning null
        /// stores null. Setters change only the in-memory object; nothing in this class calls Put.
        /// </summary>
        public ulong? BytesReceivedPersec { get { return ManagementObject["BytesReceivedPersec"] as ulong?; } set { ManagementObject["BytesReceivedPersec"] = value; } }
        public ulong? BytesTotalPersec { get { return ManagementObject["BytesTotalPersec"] as ulong?; } set { ManagementObject["BytesTotalPersec"] = value; } }
        public ulong? BytesTransmittedPersec { get { return ManagementObject["BytesTransmittedPersec"] as ulong?; } set { ManagementObject["BytesTransmittedPersec"] = value; } }
        /// <summary>
        /// String properties use the same pattern: as string returns null for a missing value or
        /// for any non-string value, instead of throwing on a type mismatch.
        /// </summary>
        public string Caption { get { return ManagementObject["Caption"] as string; } set { ManagementObject["Caption"] = value; } }
        /// <summary>
        /// Properties typed uint? read a value only if it is boxed as a 32-bit unsigned integer; a
        /// value boxed as ulong would read back as null. Each property's nullable type must match
        /// the type WMI actually returns for it.
        /// </summary>
        public uint? ConnectsCore { get { return ManagementObject["ConnectsCore"] as uint?; } set { ManagementObject["ConnectsCore"] = value; } }
        public uint? ConnectsLanManager20 { get { return ManagementObject["ConnectsLanManager20"] as uint?; } set { ManagementObject["ConnectsLanManager20"] = value; } }
        public uint? ConnectsLanManager21 { get { return ManagementObject["ConnectsLanManager21"] as uint?; } set { ManagementObject["ConnectsLanManager21"] = value; } }
        public uint? ConnectsWindowsNT { get { return ManagementObject["ConnectsWindowsNT"] as uint?; } set { ManagementObject["ConnectsWindowsNT"] = value; } }
        public uint? CurrentCommands { get { return ManagementObject["CurrentCommands"] as uint?; } set { ManagementObject["CurrentCommands"] = value; } }
        public string Description { get { return ManagementObject["Description"] as string; } set { ManagementObject["Description"] = value; } }
        public uint? FileDataOperationsPersec { get { return ManagementObject["FileDataOperationsPersec"] as uint?; } set { ManagementObject["FileDataOperationsPersec"] = value; } }
        public uint? FileReadOperationsPersec { get { return ManagementObject["FileReadOperationsPersec"] as uint?; } set { ManagementObject["FileReadOperationsPersec"] = value; } }
        public uint? FileWriteOperationsPersec { get { return ManagementObject["FileWriteOperationsPersec"] as uint?; } set { ManagementObject["FileWriteOperationsPersec"] = value; } }
        /// <summary>
        /// The Frequency_* and Timestamp_* fields are read as ulong? like the other 64-bit
        /// counters.
        /// </summary>
        public ulong? Frequency_Object { get { return ManagementObject["Frequency_Object"] as ulong?; } set { ManagementObject["Frequency_Object"] = value; } }
        public ulong? Frequency_PerfTime { get { return ManagementObject["Frequency_PerfTime"] as ulong?; } set { ManagementObject["Frequency_PerfTime"] = value; } }
        public ulong? Frequency_Sys100NS { get { return ManagementObject["Frequency_Sys100NS"] as ulong?; } set { ManagementObject["Frequency_Sys100NS"] = value; } }
        public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } }
        public uint? NetworkErrorsPersec { get { return ManagementObject["NetworkErrorsPersec"] as uint?; } set { ManagementObject["NetworkErrorsPersec"] = value; } }
        public ulong? PacketsPersec { get { return ManagementObject["PacketsPersec"] as ulong?; } set { ManagementObject["PacketsPersec"] = value; } }
        public ulong? PacketsReceivedPersec { get { return ManagementObject["PacketsReceivedPersec"] as ulong?; } set { ManagementObject["PacketsReceivedPersec"] = value; } }
        public ulong? PacketsTransmittedPersec { get { return ManagementObject["PacketsTransmittedPersec"] as ulong?; } set { ManagementObject["PacketsTransmittedPersec"] = value; } }
        public ulong? ReadBytesCachePersec { get { return ManagementObject["ReadBytesCachePersec"] as ulong?; } set { ManagementObject["ReadBytesCachePersec"] = value; } }
        public ulong? ReadBytesNetworkPersec { get { return ManagementObject["ReadBytesNetworkPersec"] as ulong?; } set { ManagementObject["ReadBytesNetworkPersec"] = value; } }
        public ulong? ReadBytesNonPagingPersec { get { return ManagementObject["ReadBytesNonPagingPersec"] as ulong?; } set { ManagementObject["ReadBytesNonPagingPersec"] = value; } }
        public ulong? ReadBytesPagingPersec { get { return ManagementObject["ReadBytesPagingPersec"] as ulong?; } set { ManagementObject["ReadBytesPagingPersec"] = value; } }
        public uint? ReadOperationsRandomPersec { get { return ManagementObject["ReadOperationsRandomPersec"] as uint?; } set { ManagementObject["ReadOperationsRandomPersec"] = value; } }
        public uint? ReadPacketsPersec { get { return ManagementObject["ReadPacketsPersec"] as uint?; } set { ManagementObject["ReadPacketsPersec"] = value; } }
        public uint? ReadPacketsSmallPersec { get { return ManagementObject["ReadPacketsSmallPersec"] as uint?; } set { ManagementObject["ReadPacketsSmallPersec"] = value; } }
        public uint? ReadsDeniedPersec { get { return ManagementObject["ReadsDeniedPersec"] as uint?; } set { ManagementObject["ReadsDeniedPersec"] = value; } }
        public uint? ReadsLargePersec { get { return ManagementObject["ReadsLargePersec"] as uint?; } set { ManagementObject["ReadsLargePersec"] = value; } }
        public uint? ServerDisconnects { get { return ManagementObject["ServerDisconnects"] as uint?; } set { ManagementObject["ServerDisconnects"] = value; } }
        public uint? ServerReconnects { get { return ManagementObject["ServerReconnects"] as uint?; } set { ManagementObject["ServerReconnects"] = value; } }
        public uint? ServerSessions { get { return ManagementObject["ServerSessions"] as uint?; } set { ManagementObject["ServerSessions"] = value; } }
        public uint? ServerSessionsHung { get { return ManagementObject["ServerSessionsHung"] as uint?; } set { ManagementObject["ServerSessionsHung"] = value; } }
        public ulong? Timestamp_Object { get { return ManagementObject["Timestamp_Object"] as ulong?; } set { ManagementObject["Timestamp_Object"] = value; } }
        public ulong? Timestamp_PerfTime { get { return ManagementObject["Timestamp_PerfTime"] as ulong?; } set { ManagementObject["Timestamp_PerfTime"] = value; } }
        public ulong? Timestamp_Sys100NS { get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; } set { ManagementObject["Timestamp_Sys100NS"] = value; } }
        public ulong? WriteBytesCachePersec { get { return ManagementObject["WriteBytesCachePersec"] as ulong?; } set { ManagementObject["WriteBytesCachePersec"] = value; } }
        public ulong? WriteBytesNetworkPersec { get { return ManagementObject["WriteBytesNetworkPersec"] as ulong?; } set { ManagementObject["WriteBytesNetworkPersec"] = value; } }
        public ulong? WriteBytesNonPagingPersec { get { return ManagementObject["WriteBytesNonPagingPersec"] as ulong?; } set { ManagementObject["WriteBytesNonPagingPersec"] = value; } }
        public ulong? WriteBytesPagingPersec { get { return ManagementObject["WriteBytesPagingPersec"] as ulong?; } set { ManagementObject["WriteBytesPagingPersec"] = value; } }
        public uint? WriteOperationsRandomPersec { get { return ManagementObject["WriteOperationsRandomPersec"] as uint?; } set { ManagementObject["WriteOperationsRandomPersec"] = value; } }
        public uint? WritePacketsPersec { get { return ManagementObject["WritePacketsPersec"] as uint?; } set { ManagementObject["WritePacketsPersec"] = value; } }
        public uint? WritePacketsSmallPersec { get { return ManagementObject["WritePacketsSmallPersec"] as uint?; } set { ManagementObject["WritePacketsSmallPersec"] = value; } }
        public uint? WritesDeniedPersec { get { return ManagementObject["WritesDeniedPersec"] as uint?; } set { ManagementObject["WritesDeniedPersec"] = value; } }
        public uint? WritesLargePersec { get { return ManagementObject["WritesLargePersec"] as uint?; } set { ManagementObject["WritesLargePersec"] = value; } }

        /// <summary>
        /// No null check is made on obj, so a null argument fails only when a typed property is
        /// first read or written.
        /// </summary>
        public Win32_PerfFormattedData_PerfNet_Redirector(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Returns one wrapper per object the searcher yields, in enumeration order; when nothing
        /// matches, the list is empty rather than null. Connection, query and enumeration failures
        /// are not caught and reach the caller.
        /// </summary>
        public static IList<Win32_PerfFormattedData_PerfNet_Redirector> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_PerfFormattedData_PerfNet_Redirector>();
            // The path is built by concatenation: the default "." gives \\.\root\cimv2 on the
            // local machine, while "srv01" gives \\srv01\root\cimv2.
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting explicitly first means an unreachable host or a refused connection fails
            // here, before any query is run.
            managementScope.Connect();

            var strQry = @"select * from Win32_PerfFormattedData_PerfNet_Redirector";
            // The filter text is inserted verbatim as the WQL condition. For example,
            // "ServerSessions > 0" produces select * from
            // Win32_PerfFormattedData_PerfNet_Redirector where ServerSessions > 0. A null or empty
            // filter adds no where clause, so the query returns all instances.
            if (!string.IsNullOrEmpty(filter))
                strQry += " where " + filter;

            var objectQuery = new ObjectQuery(strQry);
            using (var searcher = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                // TimeSpan(hours, minutes, seconds) treats connectTimeout as minutes, so the
                // default of 20 is a 20-minute limit. The limit is set on the searcher's options,
                // so it governs the query, not the Connect call above.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Get runs the query. The collection is disposed when this block ends, after every
                // object has been wrapped.
                using (var collection = searcher.Get())
                {
                    // The foreach casts each enumerated item to ManagementObject, and that object
                    // becomes the wrapper's backing store.
                    foreach (ManagementObject obj in collection)
                    {
                        result.Add(
                            new Win32_PerfFormattedData_PerfNet_Redirector(obj));
                    }
                }
            }

            return result;
        }
    }
}
