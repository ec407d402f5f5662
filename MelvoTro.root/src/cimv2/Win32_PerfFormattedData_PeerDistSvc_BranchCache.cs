/*
 * Exposes one BranchCache performance record from WMI as typed properties and lists every such
 * record on a given machine. GetInstances opens \\computerName\root\cimv2, selects all rows of the
 * class with an optional caller-written where clause, and wraps each returned ManagementObject.
 * The using blocks release the searcher and the result collection once the list is filled. Each
 * property is a thin view over the wrapped object, looked up by its WMI property name on every
 * access, so nothing is cached in the wrapper itself.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_PerfFormattedData_PeerDistSvc_BranchCache
    {
        /// <summary>
        /// Every accessor dereferences this object, so a wrapper built with null throws
        /// NullReferenceException the first time any property is used.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Byte counters are read as ulong?. A null result means the property held no value or was
        /// boxed as a different type.
        /// </summary>
        public ulong? BITSBytesfromcache { get => (ManagementObject["BITSBytesfromcache"]) as ulong?; set => ManagementObject["BITSBytesfromcache"] = value; }
        public ulong? BITSBytesfromserver { get => (ManagementObject["BITSBytesfromserver"]) as ulong?; set => ManagementObject["BITSBytesfromserver"] = value; }
        public string Caption { get => (ManagementObject["Caption"]) as string; set => ManagementObject["Caption"] = value; }
        public string Description { get => (ManagementObject["Description"]) as string; set => ManagementObject["Description"] = value; }
        /// <summary>
        /// These counters are read as uint? rather than ulong?. Because as only unboxes the exact
        /// type, a value that WMI returns as any other integer type reads back as null instead of
        /// being converted.
        /// </summary>
        public uint? DiscoveryAttempteddiscoveries { get => (ManagementObject["DiscoveryAttempteddiscoveries"]) as uint?; set => ManagementObject["DiscoveryAttempteddiscoveries"] = value; }
        public uint? DiscoverySuccessfuldiscoveries { get => (ManagementObject["DiscoverySuccessfuldiscoveries"]) as uint?; set => ManagementObject["DiscoverySuccessfuldiscoveries"] = value; }
        public uint? DiscoveryWeightedaveragediscoverytime { get => (ManagementObject["DiscoveryWeightedaveragediscoverytime"]) as uint?; set => ManagementObject["DiscoveryWeightedaveragediscoverytime"] = value; }
        public ulong? Frequency_Object { get => (ManagementObject["Frequency_Object"]) as ulong?; set => ManagementObject["Frequency_Object"] = value; }
        public ulong? Frequency_PerfTime { get => (ManagementObject["Frequency_PerfTime"]) as ulong?; set => ManagementObject["Frequency_PerfTime"] = value; }
        public ulong? Frequency_Sys100NS { get => (ManagementObject["Frequency_Sys100NS"]) as ulong?; set => ManagementObject["Frequency_Sys100NS"] = value; }
        public uint? HostedCacheClientfilesegmentoffersmade { get => (ManagementObject["HostedCacheClientfilesegmentoffersmade"]) as uint?; set => ManagementObject["HostedCacheClientfilesegmentoffersmade"] = value; }
        public uint? HostedCacheSegmentoffersqueuesize { get => (ManagementObject["HostedCacheSegmentoffersqueuesize"]) as uint?; set => ManagementObject["HostedCacheSegmentoffersqueuesize"] = value; }
        public uint? LocalCacheAverageaccesstime { get => (ManagementObject["LocalCacheAverageaccesstime"]) as uint?; set => ManagementObject["LocalCacheAverageaccesstime"] = value; }
        public uint? LocalCacheCachecompletefilesegments { get => (ManagementObject["LocalCacheCachecompletefilesegments"]) as uint?; set => ManagementObject["LocalCacheCachecompletefilesegments"] = value; }
        public uint? LocalCacheCachepartialfilesegments { get => (ManagementObject["LocalCacheCachepartialfilesegments"]) as uint?; set => ManagementObject["LocalCacheCachepartialfilesegments"] = value; }
        public string Name { get => (ManagementObject["Name"]) as string; set => ManagementObject["Name"] = value; }
        public ulong? OTHERBytesfromcache { get => (ManagementObject["OTHERBytesfromcache"]) as ulong?; set => ManagementObject["OTHERBytesfromcache"] = value; }
        public ulong? OTHERBytesfromserver { get => (ManagementObject["OTHERBytesfromserver"]) as ulong?; set => ManagementObject["OTHERBytesfromserver"] = value; }
        public uint? PublicationCachePublishedcontents { get => (ManagementObject["PublicationCachePublishedcontents"]) as uint?; set => ManagementObject["PublicationCachePublishedcontents"] = value; }
        public ulong? RetrievalAveragebranchrate { get => (ManagementObject["RetrievalAveragebranchrate"]) as ulong?; set => ManagementObject["RetrievalAveragebranchrate"] = value; }
        public ulong? RetrievalBytesfromcache { get => (ManagementObject["RetrievalBytesfromcache"]) as ulong?; set => ManagementObject["RetrievalBytesfromcache"] = value; }
        public ulong? RetrievalBytesfromserver { get => (ManagementObject["RetrievalBytesfromserver"]) as ulong?; set => ManagementObject["RetrievalBytesfromserver"] = value; }
        public ulong? RetrievalBytesserved { get => (ManagementObject["RetrievalBytesserved"]) as ulong?; set => ManagementObject["RetrievalBytesserved"] = value; }
        public ulong? SMBBytesfromcache { get => (ManagementObject["SMBBytesfromcache"]) as ulong?; set => ManagementObject["SMBBytesfromcache"] = value; }
        public ulong? SMBBytesfromserver { get => (ManagementObject["SMBBytesfromserver"]) as ulong?; set => ManagementObject["SMBBytesfromserver"] = value; }
        public ulong? Timestamp_Object { get => (ManagementObject["Timestamp_Object"]) as ulong?; set => ManagementObject["Timestamp_Object"] = value; }
        public ulong? Timestamp_PerfTime { get => (ManagementObject["Timestamp_PerfTime"]) as ulong?; set => ManagementObject["Timestamp_PerfTime"] = value; }
        public ulong? Timestamp_Sys100NS { get => (ManagementObject["Timestamp_Sys100NS"]) as ulong?; set => ManagementObject["Timestamp_Sys100NS"] = value; }
        public ulong? WINHTTPBytesfromcache { get => (ManagementObject["WINHTTPBytesfromcache"]) as ulong?; set => ManagementObject["WINHTTPBytesfromcache"] = value; }
        public ulong? WINHTTPBytesfromserver { get => (ManagementObject["WINHTTPBytesfromserver"]) as ulong?; set => ManagementObject["WINHTTPBytesfromserver"] = value; }
        public ulong? WININETBytesfromcache { get => (ManagementObject["WININETBytesfromcache"]) as ulong?; set => ManagementObject["WININETBytesfromcache"] = value; }
        public ulong? WININETBytesfromserver { get => (ManagementObject["WININETBytesfromserver"]) as ulong?; set => ManagementObject["WININETBytesfromserver"] = value; }

        /// <summary>
        /// Stores the object without checking it. GetInstances passes each object that the searcher
        /// returns.
        /// </summary>
        public Win32_PerfFormattedData_PeerDistSvc_BranchCache(ManagementObject obj) => ManagementObject = obj;

        /// <summary>
        /// All three parameters are optional, so GetInstances() alone lists every instance on the
        /// local machine with a 20-minute search timeout. The result is a List exposed as IList.
        /// </summary>
        public static IList<Win32_PerfFormattedData_PeerDistSvc_BranchCache> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<Win32_PerfFormattedData_PeerDistSvc_BranchCache> instances = new System.Collections.Generic.List<Win32_PerfFormattedData_PeerDistSvc_BranchCache>();
            ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting first means an unreachable host or refused access throws here, before any
            // query runs or any wrapper is built.
            managementScope.Connect();
            var query = "select * from Win32_PerfFormattedData_PeerDistSvc_BranchCache";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is raw WQL condition text placed after where. It must use WMI
                // property names and WQL quoting, for example "Name = 'x'".
                query += @" where " + filter;
            }

            ObjectQuery ObjectQuery = new ObjectQuery(query);

            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(managementScope, ObjectQuery))
            {
                // connectTimeout is the minutes argument of TimeSpan(hours, minutes, seconds), so
                // 20 gives 00:20:00. The limit applies to this search, not to the Connect call
                // above.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Get runs the query, and the using block disposes the collection after the loop.
                // The ManagementObjects added to the list stay referenced by their wrappers.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject managementObject in results)
                    {
                        instances.Add(new Win32_PerfFormattedData_PeerDistSvc_BranchCache(managementObject));
                    }
                }
            }
            // Empty results give an empty list rather than null.
            return instances;
        }
    }
}
