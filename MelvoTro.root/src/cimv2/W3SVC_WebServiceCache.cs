/*
 * Wraps WMI performance-counter instances of the W3SVC web service cache in two typed classes: one
 * over the formatted counter class and one over the raw counter class. Each wrapper holds a single
 * ManagementObject, and every property reads or writes it by name. Callers get wrappers from
 * either class's static GetInstances, which connects to root\cimv2 on the given machine, runs a
 * WQL select with an optional where clause and wraps each returned object. The two classes share
 * no state. The raw class adds _Base denominators alongside the timestamps and frequencies needed
 * to turn raw readings into percentages and rates.
 */
namespace MelvoTro.root.cimv2 {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;

    /// <summary>
    /// Typed view over one Win32_PerfFormattedData_W3SVC_WebServiceCache instance. The wrapper
    /// keeps no values of its own, so each property read goes back to the underlying
    /// ManagementObject at that moment.
    /// </summary>
    public class Win32_PerfFormattedData_W3SVC_WebServiceCache {
        /// <summary>
        /// Must be non-null before any other property is touched, because each accessor indexes it
        /// directly and a null here throws NullReferenceException on first use. It is publicly
        /// settable, so replacing it makes every property reflect the new object from then on.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Pattern shared by every property below. The getter casts with as UInt32?, which gives
        /// null both when WMI reports no value and when the boxed value is another numeric type,
        /// since as unboxes only the exact type. The setter boxes the value, including null, into
        /// the in-memory object; nothing in this class calls Put, so a write is not sent back to
        /// WMI from here.
        /// </summary>
        public UInt32? ActiveFlushedEntries
        {
            get { return ManagementObject["ActiveFlushedEntries"] as UInt32?; }
            set { ManagementObject["ActiveFlushedEntries"] = value; }
        }
        /// <summary>
        /// String properties use as String, so a value of any other type reads as null rather than
        /// as its text.
        /// </summary>
        public String Caption
        {
            get { return ManagementObject["Caption"] as String; }
            set { ManagementObject["Caption"] = value; }
        }
        /// <summary>
        /// Memory figures are declared UInt64? while most counts are UInt32?; reading a value
        /// through the wrong width would always give null, so the declared type has to match what
        /// WMI returns.
        /// </summary>
        public UInt64? CurrentFileCacheMemoryUsage
        {
            get { return ManagementObject["CurrentFileCacheMemoryUsage"] as UInt64?; }
            set { ManagementObject["CurrentFileCacheMemoryUsage"] = value; }
        }
        public UInt32? CurrentFilesCached
        {
            get { return ManagementObject["CurrentFilesCached"] as UInt32?; }
            set { ManagementObject["CurrentFilesCached"] = value; }
        }
        public UInt32? CurrentMetadataCached
        {
            get { return ManagementObject["CurrentMetadataCached"] as UInt32?; }
            set { ManagementObject["CurrentMetadataCached"] = value; }
        }
        public UInt32? CurrentURIsCached
        {
            get { return ManagementObject["CurrentURIsCached"] as UInt32?; }
            set { ManagementObject["CurrentURIsCached"] = value; }
        }
        public String Description
        {
            get { return ManagementObject["Description"] as String; }
            set { ManagementObject["Description"] = value; }
        }
        public UInt32? FileCacheFlushes
        {
            get { return ManagementObject["FileCacheFlushes"] as UInt32?; }
            set { ManagementObject["FileCacheFlushes"] = value; }
        }
        public UInt32? FileCacheHits
        {
            get { return ManagementObject["FileCacheHits"] as UInt32?; }
            set { ManagementObject["FileCacheHits"] = value; }
        }
        /// <summary>
        /// In this formatted class the percentage arrives already computed; the raw class carries
        /// the same name plus a _Base property that a caller must divide by.
        /// </summary>
        public UInt32? FileCacheHitsPercent
        {
            get { return ManagementObject["FileCacheHitsPercent"] as UInt32?; }
            set { ManagementObject["FileCacheHitsPercent"] = value; }
        }
        public UInt32? FileCacheMisses
        {
            get { return ManagementObject["FileCacheMisses"] as UInt32?; }
            set { ManagementObject["FileCacheMisses"] = value; }
        }
        /// <summary>
        /// Frequency and timestamp values are passed through unchanged; nothing in this class uses
        /// them to compute other properties.
        /// </summary>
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
        public UInt32? KernelCurrentURIsCached
        {
            get { return ManagementObject["KernelCurrentURIsCached"] as UInt32?; }
            set { ManagementObject["KernelCurrentURIsCached"] = value; }
        }
        public UInt32? KernelTotalFlushedURIs
        {
            get { return ManagementObject["KernelTotalFlushedURIs"] as UInt32?; }
            set { ManagementObject["KernelTotalFlushedURIs"] = value; }
        }
        public UInt32? KernelTotalURIsCached
        {
            get { return ManagementObject["KernelTotalURIsCached"] as UInt32?; }
            set { ManagementObject["KernelTotalURIsCached"] = value; }
        }
        public UInt32? KernelURICacheFlushes
        {
            get { return ManagementObject["KernelURICacheFlushes"] as UInt32?; }
            set { ManagementObject["KernelURICacheFlushes"] = value; }
        }
        public UInt32? KernelURICacheHits
        {
            get { return ManagementObject["KernelURICacheHits"] as UInt32?; }
            set { ManagementObject["KernelURICacheHits"] = value; }
        }
        public UInt32? KernelURICacheHitsPercent
        {
            get { return ManagementObject["KernelURICacheHitsPercent"] as UInt32?; }
            set { ManagementObject["KernelURICacheHitsPercent"] = value; }
        }
        public UInt32? KernelUriCacheHitsPersec
        {
            get { return ManagementObject["KernelUriCacheHitsPersec"] as UInt32?; }
            set { ManagementObject["KernelUriCacheHitsPersec"] = value; }
        }
        public UInt32? KernelURICacheMisses
        {
            get { return ManagementObject["KernelURICacheMisses"] as UInt32?; }
            set { ManagementObject["KernelURICacheMisses"] = value; }
        }
        public UInt64? MaximumFileCacheMemoryUsage
        {
            get { return ManagementObject["MaximumFileCacheMemoryUsage"] as UInt64?; }
            set { ManagementObject["MaximumFileCacheMemoryUsage"] = value; }
        }
        public UInt32? MetadataCacheFlushes
        {
            get { return ManagementObject["MetadataCacheFlushes"] as UInt32?; }
            set { ManagementObject["MetadataCacheFlushes"] = value; }
        }
        public UInt32? MetadataCacheHits
        {
            get { return ManagementObject["MetadataCacheHits"] as UInt32?; }
            set { ManagementObject["MetadataCacheHits"] = value; }
        }
        public UInt32? MetadataCacheHitsPercent
        {
            get { return ManagementObject["MetadataCacheHitsPercent"] as UInt32?; }
            set { ManagementObject["MetadataCacheHitsPercent"] = value; }
        }
        public UInt32? MetadataCacheMisses
        {
            get { return ManagementObject["MetadataCacheMisses"] as UInt32?; }
            set { ManagementObject["MetadataCacheMisses"] = value; }
        }
        /// <summary>
        /// Name is an ordinary string property that a GetInstances filter can test, for example
        /// filter "Name = 'x'".
        /// </summary>
        public String Name
        {
            get { return ManagementObject["Name"] as String; }
            set { ManagementObject["Name"] = value; }
        }
        public UInt32? OutputCacheCurrentFlushedItems
        {
            get { return ManagementObject["OutputCacheCurrentFlushedItems"] as UInt32?; }
            set { ManagementObject["OutputCacheCurrentFlushedItems"] = value; }
        }
        public UInt32? OutputCacheCurrentHitsPercent
        {
            get { return ManagementObject["OutputCacheCurrentHitsPercent"] as UInt32?; }
            set { ManagementObject["OutputCacheCurrentHitsPercent"] = value; }
        }
        public UInt32? OutputCacheCurrentItems
        {
            get { return ManagementObject["OutputCacheCurrentItems"] as UInt32?; }
            set { ManagementObject["OutputCacheCurrentItems"] = value; }
        }
        public UInt64? OutputCacheCurrentMemoryUsage
        {
            get { return ManagementObject["OutputCacheCurrentMemoryUsage"] as UInt64?; }
            set { ManagementObject["OutputCacheCurrentMemoryUsage"] = value; }
        }
        public UInt32? OutputCacheTotalFlushedItems
        {
            get { return ManagementObject["OutputCacheTotalFlushedItems"] as UInt32?; }
            set { ManagementObject["OutputCacheTotalFlushedItems"] = value; }
        }
        public UInt32? OutputCacheTotalFlushes
        {
            get { return ManagementObject["OutputCacheTotalFlushes"] as UInt32?; }
            set { ManagementObject["OutputCacheTotalFlushes"] = value; }
        }
        public UInt32? OutputCacheTotalHits
        {
            get { return ManagementObject["OutputCacheTotalHits"] as UInt32?; }
            set { ManagementObject["OutputCacheTotalHits"] = value; }
        }
        public UInt32? OutputCacheTotalMisses
        {
            get { return ManagementObject["OutputCacheTotalMisses"] as UInt32?; }
            set { ManagementObject["OutputCacheTotalMisses"] = value; }
        }
        /// <summary>
        /// Timestamps are exposed as read; comparing two of them is up to the caller, together with
        /// the matching Frequency_ value.
        /// </summary>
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
        public UInt32? TotalFilesCached
        {
            get { return ManagementObject["TotalFilesCached"] as UInt32?; }
            set { ManagementObject["TotalFilesCached"] = value; }
        }
        public UInt32? TotalFlushedFiles
        {
            get { return ManagementObject["TotalFlushedFiles"] as UInt32?; }
            set { ManagementObject["TotalFlushedFiles"] = value; }
        }
        public UInt32? TotalFlushedMetadata
        {
            get { return ManagementObject["TotalFlushedMetadata"] as UInt32?; }
            set { ManagementObject["TotalFlushedMetadata"] = value; }
        }
        public UInt32? TotalFlushedURIs
        {
            get { return ManagementObject["TotalFlushedURIs"] as UInt32?; }
            set { ManagementObject["TotalFlushedURIs"] = value; }
        }
        public UInt32? TotalMetadataCached
        {
            get { return ManagementObject["TotalMetadataCached"] as UInt32?; }
            set { ManagementObject["TotalMetadataCached"] = value; }
        }
        public UInt32? TotalURIsCached
        {
            get { return ManagementObject["TotalURIsCached"] as UInt32?; }
            set { ManagementObject["TotalURIsCached"] = value; }
        }
        public UInt32? URICacheFlushes
        {
            get { return ManagementObject["URICacheFlushes"] as UInt32?; }
            set { ManagementObject["URICacheFlushes"] = value; }
        }
        public UInt32? URICacheHits
        {
            get { return ManagementObject["URICacheHits"] as UInt32?; }
            set { ManagementObject["URICacheHits"] = value; }
        }
        public UInt32? URICacheHitsPercent
        {
            get { return ManagementObject["URICacheHitsPercent"] as UInt32?; }
            set { ManagementObject["URICacheHitsPercent"] = value; }
        }
        public UInt32? URICacheMisses
        {
            get { return ManagementObject["URICacheMisses"] as UInt32?; }
            set { ManagementObject["URICacheMisses"] = value; }
        }

        /// <summary>
        /// Stores the object without checking it; passing null yields a wrapper whose every
        /// property throws NullReferenceException.
        /// </summary>
        public Win32_PerfFormattedData_W3SVC_WebServiceCache(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns one wrapper per matching instance, in the order the searcher yields them, or an
        /// empty list when nothing matches. Connection failures and malformed queries surface as
        /// exceptions from Connect or Get, not as an empty result.
        /// </summary>
        public static IList<Win32_PerfFormattedData_W3SVC_WebServiceCache> GetInstances(String computerName = ".", String filter = "", Int32 connectTimeout = 20) {
            var retval = new List<Win32_PerfFormattedData_W3SVC_WebServiceCache>();
            // The default "." builds \\.\root\cimv2, the WMI shorthand for the local machine; a
            // name such as host1 gives \\host1\root\cimv2.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting explicitly here makes a bad machine name or denied access fail before the
            // query is built and run.
            scope.Connect();

            // Selecting every property lets each wrapper getter find its key; a narrower select
            // would leave the missing properties unavailable on the returned objects.
            var q = @"select * from Win32_PerfFormattedData_W3SVC_WebServiceCache";
            // The filter is appended verbatim after where, so it must be a complete WQL condition.
            // For filter "Name = 'x'" the query becomes select * from
            // Win32_PerfFormattedData_W3SVC_WebServiceCache where Name = 'x'. Null and empty both
            // skip the clause and return all instances.
            if (!String.IsNullOrEmpty(filter))
                q += " where " + filter;

            var query = new ObjectQuery(q);
            using (var searcher = new ManagementObjectSearcher(scope, query)) {
                // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so
                // the default 20 allows up to 20 minutes. This limit applies to the search, not to
                // the Connect call made earlier.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // The collection is disposed when the loop ends, but the ManagementObject items
                // already added stay referenced by their wrappers in retval.
                using (var results = searcher.Get())
                    foreach (ManagementObject m in results)
                        retval.Add(new Win32_PerfFormattedData_W3SVC_WebServiceCache(m));
            }

            // The list is a plain List, so callers may add to or reorder it without affecting WMI.
            return retval;
        }
    }

    /// <summary>
    /// Same pass-through shape as the formatted wrapper, over
    /// Win32_PerfRawData_W3SVC_WebServiceCache, with four extra _Base properties. Values here are
    /// raw readings, so percentages and rates need arithmetic with a base or with two timed
    /// samples.
    /// </summary>
    public class Win32_PerfRawData_W3SVC_WebServiceCache {
        /// <summary>
        /// Same rule as the formatted class: it must be set, normally by the constructor, before
        /// any property is read or written.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Getter and setter follow the same pattern as the formatted class: the as cast returns
        /// null for a missing value or a mismatched boxed type, and writes stay in memory.
        /// </summary>
        public UInt32? ActiveFlushedEntries
        {
            get { return ManagementObject["ActiveFlushedEntries"] as UInt32?; }
            set { ManagementObject["ActiveFlushedEntries"] = value; }
        }
        public String Caption
        {
            get { return ManagementObject["Caption"] as String; }
            set { ManagementObject["Caption"] = value; }
        }
        public UInt64? CurrentFileCacheMemoryUsage
        {
            get { return ManagementObject["CurrentFileCacheMemoryUsage"] as UInt64?; }
            set { ManagementObject["CurrentFileCacheMemoryUsage"] = value; }
        }
        public UInt32? CurrentFilesCached
        {
            get { return ManagementObject["CurrentFilesCached"] as UInt32?; }
            set { ManagementObject["CurrentFilesCached"] = value; }
        }
        public UInt32? CurrentMetadataCached
        {
            get { return ManagementObject["CurrentMetadataCached"] as UInt32?; }
            set { ManagementObject["CurrentMetadataCached"] = value; }
        }
        public UInt32? CurrentURIsCached
        {
            get { return ManagementObject["CurrentURIsCached"] as UInt32?; }
            set { ManagementObject["CurrentURIsCached"] = value; }
        }
        public String Description
        {
            get { return ManagementObject["Description"] as String; }
            set { ManagementObject["Description"] = value; }
        }
        public UInt32? FileCacheFlushes
        {
            get { return ManagementObject["FileCacheFlushes"] as UInt32?; }
            set { ManagementObject["FileCacheFlushes"] = value; }
        }
        public UInt32? FileCacheHits
        {
            get { return ManagementObject["FileCacheHits"] as UInt32?; }
            set { ManagementObject["FileCacheHits"] = value; }
        }
        /// <summary>
        /// Raw numerator of a fraction whose denominator is FileCacheHitsPercent_Base. For example,
        /// 45 over 60 gives 75 percent. When the base reads 0 there is nothing to divide by, so the
        /// caller has to handle that case.
        /// </summary>
        public UInt32? FileCacheHitsPercent
        {
            get { return ManagementObject["FileCacheHitsPercent"] as UInt32?; }
            set { ManagementObject["FileCacheHitsPercent"] = value; }
        }
        /// <summary>
        /// Denominator for FileCacheHitsPercent; the formatted class has no such property because
        /// it reports the finished percentage.
        /// </summary>
        public UInt32? FileCacheHitsPercent_Base
        {
            get { return ManagementObject["FileCacheHitsPercent_Base"] as UInt32?; }
            set { ManagementObject["FileCacheHitsPercent_Base"] = value; }
        }
        public UInt32? FileCacheMisses
        {
            get { return ManagementObject["FileCacheMisses"] as UInt32?; }
            set { ManagementObject["FileCacheMisses"] = value; }
        }
        /// <summary>
        /// Ticks per second for Timestamp_Object. Elapsed seconds between two samples are the
        /// timestamp difference divided by this value.
        /// </summary>
        public UInt64? Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as UInt64?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        /// <summary>
        /// Ticks per second for Timestamp_PerfTime. For example, a difference of 20,000,000 ticks
        /// at 10,000,000 per second is 2 seconds.
        /// </summary>
        public UInt64? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as UInt64?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        /// <summary>
        /// Frequency for Timestamp_Sys100NS, whose ticks are 100-nanosecond units, so 10,000,000 of
        /// them make one second.
        /// </summary>
        public UInt64? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as UInt64?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        public UInt32? KernelCurrentURIsCached
        {
            get { return ManagementObject["KernelCurrentURIsCached"] as UInt32?; }
            set { ManagementObject["KernelCurrentURIsCached"] = value; }
        }
        public UInt32? KernelTotalFlushedURIs
        {
            get { return ManagementObject["KernelTotalFlushedURIs"] as UInt32?; }
            set { ManagementObject["KernelTotalFlushedURIs"] = value; }
        }
        public UInt32? KernelTotalURIsCached
        {
            get { return ManagementObject["KernelTotalURIsCached"] as UInt32?; }
            set { ManagementObject["KernelTotalURIsCached"] = value; }
        }
        public UInt32? KernelURICacheFlushes
        {
            get { return ManagementObject["KernelURICacheFlushes"] as UInt32?; }
            set { ManagementObject["KernelURICacheFlushes"] = value; }
        }
        public UInt32? KernelURICacheHits
        {
            get { return ManagementObject["KernelURICacheHits"] as UInt32?; }
            set { ManagementObject["KernelURICacheHits"] = value; }
        }
        public UInt32? KernelURICacheHitsPercent
        {
            get { return ManagementObject["KernelURICacheHitsPercent"] as UInt32?; }
            set { ManagementObject["KernelURICacheHitsPercent"] = value; }
        }
        /// <summary>
        /// Denominator for KernelURICacheHitsPercent, read the same way as
        /// FileCacheHitsPercent_Base.
        /// </summary>
        public UInt32? KernelURICacheHitsPercent_Base
        {
            get { return ManagementObject["KernelURICacheHitsPercent_Base"] as UInt32?; }
            set { ManagementObject["KernelURICacheHitsPercent_Base"] = value; }
        }
        /// <summary>
        /// Read as a cumulative count, a rate needs two samples. For example, 1000 and then 1600
        /// across 2 elapsed seconds by the timestamps give 300 per second.
        /// </summary>
        public UInt32? KernelUriCacheHitsPersec
        {
            get { return ManagementObject["KernelUriCacheHitsPersec"] as UInt32?; }
            set { ManagementObject["KernelUriCacheHitsPersec"] = value; }
        }
        public UInt32? KernelURICacheMisses
        {
            get { return ManagementObject["KernelURICacheMisses"] as UInt32?; }
            set { ManagementObject["KernelURICacheMisses"] = value; }
        }
        public UInt64? MaximumFileCacheMemoryUsage
        {
            get { return ManagementObject["MaximumFileCacheMemoryUsage"] as UInt64?; }
            set { ManagementObject["MaximumFileCacheMemoryUsage"] = value; }
        }
        public UInt32? MetadataCacheFlushes
        {
            get { return ManagementObject["MetadataCacheFlushes"] as UInt32?; }
            set { ManagementObject["MetadataCacheFlushes"] = value; }
        }
        public UInt32? MetadataCacheHits
        {
            get { return ManagementObject["MetadataCacheHits"] as UInt32?; }
            set { ManagementObject["MetadataCacheHits"] = value; }
        }
        public UInt32? MetadataCacheHitsPercent
        {
            get { return ManagementObject["MetadataCacheHitsPercent"] as UInt32?; }
            set { ManagementObject["MetadataCacheHitsPercent"] = value; }
        }
        /// <summary>
        /// Denominator for MetadataCacheHitsPercent; a zero base means the fraction cannot be
        /// formed from this sample.
        /// </summary>
        public UInt32? MetadataCacheHitsPercent_Base
        {
            get { return ManagementObject["MetadataCacheHitsPercent_Base"] as UInt32?; }
            set { ManagementObject["MetadataCacheHitsPercent_Base"] = value; }
        }
        public UInt32? MetadataCacheMisses
        {
            get { return ManagementObject["MetadataCacheMisses"] as UInt32?; }
            set { ManagementObject["MetadataCacheMisses"] = value; }
        }
        public String Name
        {
            get { return ManagementObject["Name"] as String; }
            set { ManagementObject["Name"] = value; }
        }
        public UInt32? OutputCacheCurrentFlushedItems
        {
            get { return ManagementObject["OutputCacheCurrentFlushedItems"] as UInt32?; }
            set { ManagementObject["OutputCacheCurrentFlushedItems"] = value; }
        }
        public UInt32? OutputCacheCurrentHitsPercent
        {
            get { return ManagementObject["OutputCacheCurrentHitsPercent"] as UInt32?; }
            set { ManagementObject["OutputCacheCurrentHitsPercent"] = value; }
        }
        /// <summary>
        /// Denominator for OutputCacheCurrentHitsPercent, paired with it the same way as the other
        /// _Base properties.
        /// </summary>
        public UInt32? OutputCacheCurrentHitsPercent_Base
        {
            get { return ManagementObject["OutputCacheCurrentHitsPercent_Base"] as UInt32?; }
            set { ManagementObject["OutputCacheCurrentHitsPercent_Base"] = value; }
        }
        public UInt32? OutputCacheCurrentItems
        {
            get { return ManagementObject["OutputCacheCurrentItems"] as UInt32?; }
            set { ManagementObject["OutputCacheCurrentItems"] = value; }
        }
        public UInt64? OutputCacheCurrentMemoryUsage
        {
            get { return ManagementObject["OutputCacheCurrentMemoryUsage"] as UInt64?; }
            set { ManagementObject["OutputCacheCurrentMemoryUsage"] = value; }
        }
        public UInt32? OutputCacheTotalFlushedItems
        {
            get { return ManagementObject["OutputCacheTotalFlushedItems"] as UInt32?; }
            set { ManagementObject["OutputCacheTotalFlushedItems"] = value; }
        }
        public UInt32? OutputCacheTotalFlushes
        {
            get { return ManagementObject["OutputCacheTotalFlushes"] as UInt32?; }
            set { ManagementObject["OutputCacheTotalFlushes"] = value; }
        }
        public UInt32? OutputCacheTotalHits
        {
            get { return ManagementObject["OutputCacheTotalHits"] as UInt32?; }
            set { ManagementObject["OutputCacheTotalHits"] = value; }
        }
        public UInt32? OutputCacheTotalMisses
        {
            get { return ManagementObject["OutputCacheTotalMisses"] as UInt32?; }
            set { ManagementObject["OutputCacheTotalMisses"] = value; }
        }
        /// <summary>
        /// Raw timestamps are the sample times used to turn differences between two readings into
        /// seconds, via the matching Frequency_ value.
        /// </summary>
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
        public UInt32? TotalFilesCached
        {
            get { return ManagementObject["TotalFilesCached"] as UInt32?; }
            set { ManagementObject["TotalFilesCached"] = value; }
        }
        public UInt32? TotalFlushedFiles
        {
            get { return ManagementObject["TotalFlushedFiles"] as UInt32?; }
            set { ManagementObject["TotalFlushedFiles"] = value; }
        }
        public UInt32? TotalFlushedMetadata
        {
            get { return ManagementObject["TotalFlushedMetadata"] as UInt32?; }
            set { ManagementObject["TotalFlushedMetadata"] = value; }
        }
        public UInt32? TotalFlushedURIs
        {
            get { return ManagementObject["TotalFlushedURIs"] as UInt32?; }
            set { ManagementObject["TotalFlushedURIs"] = value; }
        }
        public UInt32? TotalMetadataCached
        {
            get { return ManagementObject["TotalMetadataCached"] as UInt32?; }
            set { ManagementObject["TotalMetadataCached"] = value; }
        }
        public UInt32? TotalURIsCached
        {
            get { return ManagementObject["TotalURIsCached"] as UInt32?; }
            set { ManagementObject["TotalURIsCached"] = value; }
        }
        public UInt32? URICacheFlushes
        {
            get { return ManagementObject["URICacheFlushes"] as UInt32?; }
            set { ManagementObject["URICacheFlushes"] = value; }
        }
        public UInt32? URICacheHits
        {
            get { return ManagementObject["URICacheHits"] as UInt32?; }
            set { ManagementObject["URICacheHits"] = value; }
        }
        public UInt32? URICacheHitsPercent
        {
            get { return ManagementObject["URICacheHitsPercent"] as UInt32?; }
            set { ManagementObject["URICacheHitsPercent"] = value; }
        }
        /// <summary>
        /// Denominator for URICacheHitsPercent; read both values from the same instance so
        /// numerator and base belong to one sample.
        /// </summary>
        public UInt32? URICacheHitsPercent_Base
        {
            get { return ManagementObject["URICacheHitsPercent_Base"] as UInt32?; }
            set { ManagementObject["URICacheHitsPercent_Base"] = value; }
        }
        public UInt32? URICacheMisses
        {
            get { return ManagementObject["URICacheMisses"] as UInt32?; }
            set { ManagementObject["URICacheMisses"] = value; }
        }

        /// <summary>
        /// Stores the object without checking it, so a null argument yields a wrapper that throws
        /// on any property use.
        /// </summary>
        public Win32_PerfRawData_W3SVC_WebServiceCache(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Same steps as the formatted GetInstances, but queries the raw class and wraps each
        /// result as Win32_PerfRawData_W3SVC_WebServiceCache.
        /// </summary>
        public static IList<Win32_PerfRawData_W3SVC_WebServiceCache> GetInstances(String computerName = ".", String filter = "", Int32 connectTimeout = 20) {
            var retval = new List<Win32_PerfRawData_W3SVC_WebServiceCache>();
            // Same path rule as above: "." targets the local machine and any other name is used as
            // the host part of the path.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            // Selecting every property keeps all the _Base, timestamp and frequency values needed
            // for the raw arithmetic.
            var q = @"select * from Win32_PerfRawData_W3SVC_WebServiceCache";
            // The filter goes in verbatim after where, as in the formatted class; null or empty
            // returns every instance.
            if (!String.IsNullOrEmpty(filter))
                q += " where " + filter;

            var query = new ObjectQuery(q);
            using (var searcher = new ManagementObjectSearcher(scope, query)) {
                // connectTimeout is in minutes here too, via the minutes argument of TimeSpan.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                    foreach (ManagementObject m in results)
                        retval.Add(new Win32_PerfRawData_W3SVC_WebServiceCache(m));
            }

            // Each call takes a fresh snapshot, so raw rates need two calls with the results
            // compared.
            return retval;
        }
    }
}
