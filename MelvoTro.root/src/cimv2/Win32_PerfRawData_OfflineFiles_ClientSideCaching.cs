/*
 * Gives typed access to the client-side caching counters of the raw Offline Files performance
 * class read through WMI, and loads every instance of that class from a machine. GetInstances
 * connects to root\cimv2 on the named computer and runs select * with an optional where clause. It
 * then wraps each object as the results are enumerated. The properties read and write the wrapped
 * ManagementObject by name. The counters sit beside the Frequency_* and Timestamp_* values of the
 * same object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_PerfRawData_OfflineFiles_ClientSideCaching
    {
        /// <summary>
        /// Every property indexes into this object, so it must be non-null before any of them is
        /// read or written.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// A value that is missing, or boxed as a type other than ulong, reads as null through the
        /// as cast rather than throwing.
        /// </summary>
        public ulong? ApplicationBytesReadFromCache { get => (ManagementObject["ApplicationBytesReadFromCache"]) as ulong?; set => ManagementObject["ApplicationBytesReadFromCache"] = value; }
        public ulong? ApplicationBytesReadFromServer { get => (ManagementObject["ApplicationBytesReadFromServer"]) as ulong?; set => ManagementObject["ApplicationBytesReadFromServer"] = value; }
        public ulong? ApplicationBytesReadFromServerNotCached { get => (ManagementObject["ApplicationBytesReadFromServerNotCached"]) as ulong?; set => ManagementObject["ApplicationBytesReadFromServerNotCached"] = value; }
        public string Caption { get => (ManagementObject["Caption"]) as string; set => ManagementObject["Caption"] = value; }
        public string Description { get => (ManagementObject["Description"]) as string; set => ManagementObject["Description"] = value; }
        public ulong? Frequency_Object { get => (ManagementObject["Frequency_Object"]) as ulong?; set => ManagementObject["Frequency_Object"] = value; }
        public ulong? Frequency_PerfTime { get => (ManagementObject["Frequency_PerfTime"]) as ulong?; set => ManagementObject["Frequency_PerfTime"] = value; }
        public ulong? Frequency_Sys100NS { get => (ManagementObject["Frequency_Sys100NS"]) as ulong?; set => ManagementObject["Frequency_Sys100NS"] = value; }
        public string Name { get => (ManagementObject["Name"]) as string; set => ManagementObject["Name"] = value; }
        public ulong? PrefetchBytesReadFromCache { get => (ManagementObject["PrefetchBytesReadFromCache"]) as ulong?; set => ManagementObject["PrefetchBytesReadFromCache"] = value; }
        public ulong? PrefetchBytesReadFromServer { get => (ManagementObject["PrefetchBytesReadFromServer"]) as ulong?; set => ManagementObject["PrefetchBytesReadFromServer"] = value; }
        /// <summary>
        /// This counter is read as uint? while the byte counts are ulong?. A value stored under a
        /// different integer type reads as null, not as a converted number.
        /// </summary>
        public uint? PrefetchOperationsQueued { get => (ManagementObject["PrefetchOperationsQueued"]) as uint?; set => ManagementObject["PrefetchOperationsQueued"] = value; }
        public ulong? SMBBranchCacheBytesPublished { get => (ManagementObject["SMBBranchCacheBytesPublished"]) as ulong?; set => ManagementObject["SMBBranchCacheBytesPublished"] = value; }
        public ulong? SMBBranchCacheBytesReceived { get => (ManagementObject["SMBBranchCacheBytesReceived"]) as ulong?; set => ManagementObject["SMBBranchCacheBytesReceived"] = value; }
        public ulong? SMBBranchCacheBytesRequested { get => (ManagementObject["SMBBranchCacheBytesRequested"]) as ulong?; set => ManagementObject["SMBBranchCacheBytesRequested"] = value; }
        public ulong? SMBBranchCacheBytesRequestedFromServer { get => (ManagementObject["SMBBranchCacheBytesRequestedFromServer"]) as ulong?; set => ManagementObject["SMBBranchCacheBytesRequestedFromServer"] = value; }
        public ulong? SMBBranchCacheHashBytesReceived { get => (ManagementObject["SMBBranchCacheHashBytesReceived"]) as ulong?; set => ManagementObject["SMBBranchCacheHashBytesReceived"] = value; }
        public uint? SMBBranchCacheHashesReceived { get => (ManagementObject["SMBBranchCacheHashesReceived"]) as uint?; set => ManagementObject["SMBBranchCacheHashesReceived"] = value; }
        public uint? SMBBranchCacheHashesRequested { get => (ManagementObject["SMBBranchCacheHashesRequested"]) as uint?; set => ManagementObject["SMBBranchCacheHashesRequested"] = value; }
        public ulong? Timestamp_Object { get => (ManagementObject["Timestamp_Object"]) as ulong?; set => ManagementObject["Timestamp_Object"] = value; }
        public ulong? Timestamp_PerfTime { get => (ManagementObject["Timestamp_PerfTime"]) as ulong?; set => ManagementObject["Timestamp_PerfTime"] = value; }
        public ulong? Timestamp_Sys100NS { get => (ManagementObject["Timestamp_Sys100NS"]) as ulong?; set => ManagementObject["Timestamp_Sys100NS"] = value; }

        /// <summary>
        /// The constructor only stores the reference. It runs no query and checks nothing, so a
        /// null argument fails only on later property access.
        /// </summary>
        public Win32_PerfRawData_OfflineFiles_ClientSideCaching(ManagementObject obj) => ManagementObject = obj;
        
        public static IList<Win32_PerfRawData_OfflineFiles_ClientSideCaching> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {            
            System.Collections.Generic.List<Win32_PerfRawData_OfflineFiles_ClientSideCaching> instances = new System.Collections.Generic.List<Win32_PerfRawData_OfflineFiles_ClientSideCaching>();
            // The path is built by concatenation, so computerName "." yields \\.\root\cimv2, the
            // local machine.
            ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect throws if the namespace cannot be reached, so the caller gets an exception
            // rather than a partial list.
            managementScope.Connect();
            var query = "select * from Win32_PerfRawData_OfflineFiles_ClientSideCaching";
            if (!string.IsNullOrEmpty(filter))
            {
                // A null or empty filter skips this step. Otherwise the text follows where
                // verbatim, so "PrefetchOperationsQueued > 0" gives select * from
                // Win32_PerfRawData_OfflineFiles_ClientSideCaching where PrefetchOperationsQueued
                // > 0.
                query += @" where " + filter;
            }
            
            ObjectQuery ObjectQuery = new ObjectQuery(query);
            
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(managementScope, ObjectQuery);
            // TimeSpan(0, connectTimeout, 0) counts minutes, so connectTimeout 5 gives a
            // five-minute search timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Each object from Get is wrapped as it is enumerated, in a single pass over the
            // results.
            foreach (ManagementObject managementObject in searcher.Get())
            {
                instances.Add(new Win32_PerfRawData_OfflineFiles_ClientSideCaching(managementObject));
            }
            // No matching instances yields an empty list.
            return instances;
        }
    }
}
