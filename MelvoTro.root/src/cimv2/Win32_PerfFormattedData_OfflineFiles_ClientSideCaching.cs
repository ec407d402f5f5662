/*
 * Wraps each WMI instance of the formatted Offline Files client-side caching performance class in
 * a typed object. Every property reads or writes the underlying ManagementObject by name.
 * GetInstances connects to root\cimv2 on the given machine, runs a WQL select with an optional
 * where clause, and wraps each result through the constructor. The single ManagementObject
 * property is the only state the proxies share, and setters change only that in-memory copy
 * because nothing here calls Put.
 */
using System;
using System.Management;
using System.ComponentModel;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2
{
    public class Win32_PerfFormattedData_OfflineFiles_ClientSideCaching
    {
        /// <summary>
        /// This must be non-null before any proxy is used, otherwise every getter and setter throws
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        #region Property Proxies
        /// <summary>
        /// The as-cast returns null, without throwing, when the value is missing or is boxed as a
        /// type other than UInt64. The setter stores null for an empty nullable.
        /// </summary>
        public UInt64? ApplicationBytesReadFromCache
        {
            get { return ManagementObject["ApplicationBytesReadFromCache"] as UInt64?; }
            set { ManagementObject["ApplicationBytesReadFromCache"] = value; }
        }

        public UInt64? ApplicationBytesReadFromServer
        {
            get { return ManagementObject["ApplicationBytesReadFromServer"] as UInt64?; }
            set { ManagementObject["ApplicationBytesReadFromServer"] = value; }
        }

        public UInt64? ApplicationBytesReadFromServerNotCached
        {
            get { return ManagementObject["ApplicationBytesReadFromServerNotCached"] as UInt64?; }
            set { ManagementObject["ApplicationBytesReadFromServerNotCached"] = value; }
        }

        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        public UInt64? Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as UInt64?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        public UInt64? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as UInt64?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        public UInt64? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as UInt64?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        public UInt64? PrefetchBytesReadFromCache
        {
            get { return ManagementObject["PrefetchBytesReadFromCache"] as UInt64?; }
            set { ManagementObject["PrefetchBytesReadFromCache"] = value; }
        }

        public UInt64? PrefetchBytesReadFromServer
        {
            get { return ManagementObject["PrefetchBytesReadFromServer"] as UInt64?; }
            set { ManagementObject["PrefetchBytesReadFromServer"] = value; }
        }

        /// <summary>
        /// This proxy and the two SMBBranchCacheHashes proxies cast to UInt32?, not UInt64?. A
        /// value stored under another integer type therefore reads back as null, and changing the
        /// declared type to match its neighbours would make a correctly typed value read as null.
        /// </summary>
        public UInt32? PrefetchOperationsQueued
        {
            get { return ManagementObject["PrefetchOperationsQueued"] as UInt32?; }
            set { ManagementObject["PrefetchOperationsQueued"] = value; }
        }

        public UInt64? SMBBranchCacheBytesPublished
        {
            get { return ManagementObject["SMBBranchCacheBytesPublished"] as UInt64?; }
            set { ManagementObject["SMBBranchCacheBytesPublished"] = value; }
        }

        public UInt64? SMBBranchCacheBytesReceived
        {
            get { return ManagementObject["SMBBranchCacheBytesReceived"] as UInt64?; }
            set { ManagementObject["SMBBranchCacheBytesReceived"] = value; }
        }

        public UInt64? SMBBranchCacheBytesRequested
        {
            get { return ManagementObject["SMBBranchCacheBytesRequested"] as UInt64?; }
            set { ManagementObject["SMBBranchCacheBytesRequested"] = value; }
        }

        public UInt64? SMBBranchCacheBytesRequestedFromServer
        {
            get { return ManagementObject["SMBBranchCacheBytesRequestedFromServer"] as UInt64?; }
            set { ManagementObject["SMBBranchCacheBytesRequestedFromServer"] = value; }
        }

        public UInt64? SMBBranchCacheHashBytesReceived
        {
            get { return ManagementObject["SMBBranchCacheHashBytesReceived"] as UInt64?; }
            set { ManagementObject["SMBBranchCacheHashBytesReceived"] = value; }
        }

        public UInt32? SMBBranchCacheHashesReceived
        {
            get { return ManagementObject["SMBBranchCacheHashesReceived"] as UInt32?; }
            set { ManagementObject["SMBBranchCacheHashesReceived"] = value; }
        }

        public UInt32? SMBBranchCacheHashesRequested
        {
            get { return ManagementObject["SMBBranchCacheHashesRequested"] as UInt32?; }
            set { ManagementObject["SMBBranchCacheHashesRequested"] = value; }
        }

        public UInt64? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as UInt64?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        public UInt64? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        public UInt64? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        #endregion



        /// <summary>
        /// Keeps the reference as given; a null argument only surfaces on the first property
        /// access.
        /// </summary>
        public Win32_PerfFormattedData_OfflineFiles_ClientSideCaching(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns every matching instance in a new list, empty when nothing matches.
        /// connectTimeout is interpreted in minutes, and filter is raw WQL condition text.
        /// </summary>
        public static IList<Win32_PerfFormattedData_OfflineFiles_ClientSideCaching> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfFormattedData_OfflineFiles_ClientSideCaching> result = new List<Win32_PerfFormattedData_OfflineFiles_ClientSideCaching>();
            // With the default "." the path is \\.\root\cimv2, the local machine.
            var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            // A connection failure throws here, so no partial list is ever returned.
            scope.Connect();
            string queryString = "select * from Win32_PerfFormattedData_OfflineFiles_ClientSideCaching";
            // A null or empty filter leaves the query unfiltered. Any other text follows "where"
            // unchanged: "Name = 'x'" yields "... where Name = 'x'", and WMI rejects bad syntax
            // only at Get().
            if (!String.IsNullOrEmpty(filter))
            {
                queryString = queryString + " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout fills the minutes slot of TimeSpan, so 2 means two minutes. The limit
            // applies to the query, not to the Connect call above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //20 Minutes
            // Results are materialised eagerly, so the list is complete before the method returns.
            foreach (ManagementObject mobj in searcher.Get())
            {
                result.Add(new Win32_PerfFormattedData_OfflineFiles_ClientSideCaching(mobj));
            }
            return result;
        }
    }
}
