/*
 * Wraps three WMI performance-counter classes from root\cimv2 (BranchCache raw data, and formatted
 * and raw Peer Name Resolution Protocol data) in typed classes whose properties read and write
 * named values on a held ManagementObject. Each class's static GetInstances connects to a
 * machine's root\cimv2 namespace and runs a WQL select over its class, with an optional where
 * clause. It wraps every returned object in a new instance of that class. Each wrapper's only
 * state is its ManagementObject reference, so every property read goes straight to that object's
 * current values. The three classes are built the same way and share no state with one another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// A strongly typed class for Win32_PerfRawData_PeerDistSvc_BranchCache WMI objects
    /// </summary>
    public class Win32_PerfRawData_PeerDistSvc_BranchCache
    {
        /// <summary>
        /// The only state of the wrapper; every property below indexes into it by name, so reading
        /// or writing any of them while it is null throws NullReferenceException. Replacing it
        /// through this setter redirects every property to the new object at once.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public UInt64? BITSBytesfromcache
        {
            // The as-cast returns null both when WMI holds no value and when the stored value is
            // boxed as a type other than UInt64, so a null here does not by itself prove the
            // counter is unset.
            get { return ManagementObject["BITSBytesfromcache"] as UInt64? ; }
            // Writes through the ManagementObject indexer, and a null value clears the property.
            // Nothing in this class calls Put, so the change sits on the held object unless the
            // caller commits it.
            set { ManagementObject["BITSBytesfromcache"] = value; }
        }

        public UInt64? BITSBytesfromserver
        {
            get { return ManagementObject["BITSBytesfromserver"] as UInt64? ; }
            set { ManagementObject["BITSBytesfromserver"] = value; }
        }

        public string Caption
        {
            // String properties use the same as-cast, so a non-string value also reads as null; a
            // property name the WMI class lacks makes the indexer throw a ManagementException
            // rather than return null.
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        public UInt32? DiscoveryAttempteddiscoveries
        {
            // Declared UInt32? unlike the byte counters above, so the as-cast succeeds only when
            // WMI boxes this value as a UInt32; a UInt64 or Int32 box would read as null.
            get { return ManagementObject["DiscoveryAttempteddiscoveries"] as UInt32? ; }
            set { ManagementObject["DiscoveryAttempteddiscoveries"] = value; }
        }

        public UInt32? DiscoverySuccessfuldiscoveries
        {
            get { return ManagementObject["DiscoverySuccessfuldiscoveries"] as UInt32? ; }
            set { ManagementObject["DiscoverySuccessfuldiscoveries"] = value; }
        }

        public UInt32? DiscoveryWeightedaveragediscoverytime
        {
            get { return ManagementObject["DiscoveryWeightedaveragediscoverytime"] as UInt32? ; }
            set { ManagementObject["DiscoveryWeightedaveragediscoverytime"] = value; }
        }

        public UInt64? Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as UInt64? ; }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        /// <summary>
        /// Ticks per second of the clock behind Timestamp_PerfTime; dividing a timestamp difference
        /// by it gives elapsed seconds, e.g. timestamps 5,000,000 apart at a frequency of
        /// 10,000,000 span 0.5 s.
        /// </summary>
        public UInt64? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as UInt64? ; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        /// <summary>
        /// Pairs with Timestamp_Sys100NS, whose unit is 100 nanoseconds, so this frequency is
        /// expected to read as 10,000,000 per second.
        /// </summary>
        public UInt64? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as UInt64? ; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        public UInt32? HostedCacheClientfilesegmentoffersmade
        {
            get { return ManagementObject["HostedCacheClientfilesegmentoffersmade"] as UInt32? ; }
            set { ManagementObject["HostedCacheClientfilesegmentoffersmade"] = value; }
        }

        public UInt32? HostedCacheSegmentoffersqueuesize
        {
            get { return ManagementObject["HostedCacheSegmentoffersqueuesize"] as UInt32? ; }
            set { ManagementObject["HostedCacheSegmentoffersqueuesize"] = value; }
        }

        public UInt32? LocalCacheAverageaccesstime
        {
            get { return ManagementObject["LocalCacheAverageaccesstime"] as UInt32? ; }
            set { ManagementObject["LocalCacheAverageaccesstime"] = value; }
        }

        public UInt32? LocalCacheCachecompletefilesegments
        {
            get { return ManagementObject["LocalCacheCachecompletefilesegments"] as UInt32? ; }
            set { ManagementObject["LocalCacheCachecompletefilesegments"] = value; }
        }

        public UInt32? LocalCacheCachepartialfilesegments
        {
            get { return ManagementObject["LocalCacheCachepartialfilesegments"] as UInt32? ; }
            set { ManagementObject["LocalCacheCachepartialfilesegments"] = value; }
        }

        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        public UInt64? OTHERBytesfromcache
        {
            get { return ManagementObject["OTHERBytesfromcache"] as UInt64? ; }
            set { ManagementObject["OTHERBytesfromcache"] = value; }
        }

        public UInt64? OTHERBytesfromserver
        {
            get { return ManagementObject["OTHERBytesfromserver"] as UInt64? ; }
            set { ManagementObject["OTHERBytesfromserver"] = value; }
        }

        public UInt32? PublicationCachePublishedcontents
        {
            get { return ManagementObject["PublicationCachePublishedcontents"] as UInt32? ; }
            set { ManagementObject["PublicationCachePublishedcontents"] = value; }
        }

        public UInt64? RetrievalAveragebranchrate
        {
            get { return ManagementObject["RetrievalAveragebranchrate"] as UInt64? ; }
            set { ManagementObject["RetrievalAveragebranchrate"] = value; }
        }

        public UInt64? RetrievalBytesfromcache
        {
            get { return ManagementObject["RetrievalBytesfromcache"] as UInt64? ; }
            set { ManagementObject["RetrievalBytesfromcache"] = value; }
        }

        public UInt64? RetrievalBytesfromserver
        {
            get { return ManagementObject["RetrievalBytesfromserver"] as UInt64? ; }
            set { ManagementObject["RetrievalBytesfromserver"] = value; }
        }

        public UInt64? RetrievalBytesserved
        {
            get { return ManagementObject["RetrievalBytesserved"] as UInt64? ; }
            set { ManagementObject["RetrievalBytesserved"] = value; }
        }

        public UInt64? SMBBytesfromcache
        {
            get { return ManagementObject["SMBBytesfromcache"] as UInt64? ; }
            set { ManagementObject["SMBBytesfromcache"] = value; }
        }

        public UInt64? SMBBytesfromserver
        {
            get { return ManagementObject["SMBBytesfromserver"] as UInt64? ; }
            set { ManagementObject["SMBBytesfromserver"] = value; }
        }

        public UInt64? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as UInt64? ; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        /// <summary>
        /// Raw values only turn into rates as differences between two samples, each read with its
        /// own timestamp. For example, a running byte counter that rises from 1,000 to 3,000
        /// between samples 0.5 s apart gives 4,000 bytes per second.
        /// </summary>
        public UInt64? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as UInt64? ; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        public UInt64? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as UInt64? ; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }

        public UInt64? WINHTTPBytesfromcache
        {
            get { return ManagementObject["WINHTTPBytesfromcache"] as UInt64? ; }
            set { ManagementObject["WINHTTPBytesfromcache"] = value; }
        }

        public UInt64? WINHTTPBytesfromserver
        {
            get { return ManagementObject["WINHTTPBytesfromserver"] as UInt64? ; }
            set { ManagementObject["WINHTTPBytesfromserver"] = value; }
        }

        public UInt64? WININETBytesfromcache
        {
            get { return ManagementObject["WININETBytesfromcache"] as UInt64? ; }
            set { ManagementObject["WININETBytesfromcache"] = value; }
        }

        public UInt64? WININETBytesfromserver
        {
            get { return ManagementObject["WININETBytesfromserver"] as UInt64? ; }
            set { ManagementObject["WININETBytesfromserver"] = value; }
        }


        /// <summary>
        /// Stores obj without checking it; a null obj surfaces only later, when a property is first
        /// read or written.
        /// </summary>
        public Win32_PerfRawData_PeerDistSvc_BranchCache(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of all Win32_PerfRawData_PeerDistSvc_BranchCache instances
        /// </summary>
        public static IList<Win32_PerfRawData_PeerDistSvc_BranchCache> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Starts empty, so a query that matches nothing returns an empty list rather than
            // null.
            List<Win32_PerfRawData_PeerDistSvc_BranchCache> enumList = new List<Win32_PerfRawData_PeerDistSvc_BranchCache>();
            // The default computerName "." names the local machine in WMI paths, giving
            // \\.\root\cimv2; any other value is inserted into the path as given.
            System.Management.ManagementScope scope =
            	new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connects before the searcher is built, so an unreachable machine or a denied
            // connection throws here, before any query runs, and no list is returned.
            scope.Connect();

            var queryString = @"select * from Win32_PerfRawData_PeerDistSvc_BranchCache";
            // A null or empty filter skips the clause and selects every instance. Any other text
            // is appended verbatim as a WQL condition, e.g. filter "Name = 'x'" yields select *
            // from Win32_PerfRawData_PeerDistSvc_BranchCache where Name = 'x'.
            if (!string.IsNullOrEmpty(filter))
            {
            	queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);

            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so
                // the default 20 allows up to 20 minutes. It is set after the scope is already
                // connected, so it governs the search rather than the Connect call.
                searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                // The using blocks dispose the result collection and then the searcher once
                // enumeration ends or throws; an exception mid-enumeration discards the partly
                // filled list.
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        // Each result is wrapped as is, so later property reads on the wrapper see
                        // this very object.
                        enumList.Add(new Win32_PerfRawData_PeerDistSvc_BranchCache(obj));
                    }
                }
            }
            
            return enumList;
        }
    }



    /// <summary>
    /// A strongly typed class for Win32_PerfFormattedData_PeerNameResolutionProtocolPerf_PeerNameResolutionProtocol WMI objects
    /// </summary>
    public class Win32_PerfFormattedData_PeerNameResolutionProtocolPerf_PeerNameResolutionProtocol
    {
        /// <summary>
        /// Same single-field design as the BranchCache wrapper; every property below reads and
        /// writes this object by name.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Formatted-data classes hold values WMI has already computed from raw samples, so this
        /// can be read on its own without pairing two samples or using the Timestamp and Frequency
        /// fields.
        /// </summary>
        public UInt32? Ackreceivedpersecond
        {
            get { return ManagementObject["Ackreceivedpersecond"] as UInt32? ; }
            set { ManagementObject["Ackreceivedpersecond"] = value; }
        }

        public UInt32? Acksentpersecond
        {
            get { return ManagementObject["Acksentpersecond"] as UInt32? ; }
            set { ManagementObject["Acksentpersecond"] = value; }
        }

        public UInt32? Advertisereceivedpersecond
        {
            get { return ManagementObject["Advertisereceivedpersecond"] as UInt32? ; }
            set { ManagementObject["Advertisereceivedpersecond"] = value; }
        }

        public UInt32? Advertisesentpersecond
        {
            get { return ManagementObject["Advertisesentpersecond"] as UInt32? ; }
            set { ManagementObject["Advertisesentpersecond"] = value; }
        }

        public UInt32? Authorityreceivedpersecond
        {
            get { return ManagementObject["Authorityreceivedpersecond"] as UInt32? ; }
            set { ManagementObject["Authorityreceivedpersecond"] = value; }
        }

        public UInt32? Authoritysentpersecond
        {
            get { return ManagementObject["Authoritysentpersecond"] as UInt32? ; }
            set { ManagementObject["Authoritysentpersecond"] = value; }
        }

        public UInt32? Averagebytesreceived
        {
            get { return ManagementObject["Averagebytesreceived"] as UInt32? ; }
            set { ManagementObject["Averagebytesreceived"] = value; }
        }

        public UInt32? Averagebytessent
        {
            get { return ManagementObject["Averagebytessent"] as UInt32? ; }
            set { ManagementObject["Averagebytessent"] = value; }
        }

        /// <summary>
        /// Like every UInt32? property here, the as-cast yields null if WMI boxes the value as
        /// another integer type.
        /// </summary>
        public UInt32? CacheEntry
        {
            get { return ManagementObject["CacheEntry"] as UInt32? ; }
            set { ManagementObject["CacheEntry"] = value; }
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

        public UInt32? Estimatedcloudsize
        {
            get { return ManagementObject["Estimatedcloudsize"] as UInt32? ; }
            set { ManagementObject["Estimatedcloudsize"] = value; }
        }

        public UInt32? Floodreceivedpersecond
        {
            get { return ManagementObject["Floodreceivedpersecond"] as UInt32? ; }
            set { ManagementObject["Floodreceivedpersecond"] = value; }
        }

        public UInt32? Floodsentpersecond
        {
            get { return ManagementObject["Floodsentpersecond"] as UInt32? ; }
            set { ManagementObject["Floodsentpersecond"] = value; }
        }

        /// <summary>
        /// Present on the formatted class as well, though reading its computed values does not need
        /// them.
        /// </summary>
        public UInt64? Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as UInt64? ; }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        public UInt64? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as UInt64? ; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        public UInt64? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as UInt64? ; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        public UInt32? Inquirereceivedpersecond
        {
            get { return ManagementObject["Inquirereceivedpersecond"] as UInt32? ; }
            set { ManagementObject["Inquirereceivedpersecond"] = value; }
        }

        public UInt32? Inquiresentpersecond
        {
            get { return ManagementObject["Inquiresentpersecond"] as UInt32? ; }
            set { ManagementObject["Inquiresentpersecond"] = value; }
        }

        public UInt32? Lookupreceivedpersecond
        {
            get { return ManagementObject["Lookupreceivedpersecond"] as UInt32? ; }
            set { ManagementObject["Lookupreceivedpersecond"] = value; }
        }

        public UInt32? Lookupsentpersecond
        {
            get { return ManagementObject["Lookupsentpersecond"] as UInt32? ; }
            set { ManagementObject["Lookupsentpersecond"] = value; }
        }

        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        public UInt32? Receivefailures
        {
            get { return ManagementObject["Receivefailures"] as UInt32? ; }
            set { ManagementObject["Receivefailures"] = value; }
        }

        public UInt32? Registration
        {
            get { return ManagementObject["Registration"] as UInt32? ; }
            set { ManagementObject["Registration"] = value; }
        }

        public UInt32? Requestreceivedpersecond
        {
            get { return ManagementObject["Requestreceivedpersecond"] as UInt32? ; }
            set { ManagementObject["Requestreceivedpersecond"] = value; }
        }

        public UInt32? Requestsentpersecond
        {
            get { return ManagementObject["Requestsentpersecond"] as UInt32? ; }
            set { ManagementObject["Requestsentpersecond"] = value; }
        }

        public UInt32? Resolve
        {
            get { return ManagementObject["Resolve"] as UInt32? ; }
            set { ManagementObject["Resolve"] = value; }
        }

        public UInt32? Sendfailures
        {
            get { return ManagementObject["Sendfailures"] as UInt32? ; }
            set { ManagementObject["Sendfailures"] = value; }
        }

        public UInt32? Solicitreceivedpersecond
        {
            get { return ManagementObject["Solicitreceivedpersecond"] as UInt32? ; }
            set { ManagementObject["Solicitreceivedpersecond"] = value; }
        }

        public UInt32? Solicitsentpersecond
        {
            get { return ManagementObject["Solicitsentpersecond"] as UInt32? ; }
            set { ManagementObject["Solicitsentpersecond"] = value; }
        }

        public UInt32? Stalecacheentry
        {
            get { return ManagementObject["Stalecacheentry"] as UInt32? ; }
            set { ManagementObject["Stalecacheentry"] = value; }
        }

        public UInt64? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as UInt64? ; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        public UInt64? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as UInt64? ; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        public UInt64? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as UInt64? ; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }

        public UInt32? Unknownmessagetypereceived
        {
            get { return ManagementObject["Unknownmessagetypereceived"] as UInt32? ; }
            set { ManagementObject["Unknownmessagetypereceived"] = value; }
        }


        /// <summary>
        /// Stores obj unchecked, as in the other wrappers; a null obj fails on the first property
        /// access.
        /// </summary>
        public Win32_PerfFormattedData_PeerNameResolutionProtocolPerf_PeerNameResolutionProtocol(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of all Win32_PerfFormattedData_PeerNameResolutionProtocolPerf_PeerNameResolutionProtocol instances
        /// </summary>
        public static IList<Win32_PerfFormattedData_PeerNameResolutionProtocolPerf_PeerNameResolutionProtocol> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Follows the same steps as the BranchCache GetInstances: connect, build the select
            // with an optional where clause, search under a minute-based timeout and wrap each
            // result.
            List<Win32_PerfFormattedData_PeerNameResolutionProtocolPerf_PeerNameResolutionProtocol> enumList = new List<Win32_PerfFormattedData_PeerNameResolutionProtocolPerf_PeerNameResolutionProtocol>();
            System.Management.ManagementScope scope =
            	new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            // Differs from the raw PNRP query only in PerfFormattedData versus PerfRawData, and
            // that class name is what makes WMI return computed rather than raw values.
            var queryString = @"select * from Win32_PerfFormattedData_PeerNameResolutionProtocolPerf_PeerNameResolutionProtocol";
            if (!string.IsNullOrEmpty(filter))
            {
            	queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);

            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // Minutes again: connectTimeout 5 gives a five-minute limit on the search, not on
                // the Connect call above it.
                searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        // Each wrapper shares the enumerated ManagementObject, so setters on it
                        // change that object's values.
                        enumList.Add(new Win32_PerfFormattedData_PeerNameResolutionProtocolPerf_PeerNameResolutionProtocol(obj));
                    }
                }
            }
            
            // Holds one wrapper per matching instance, in the order the searcher returned them.
            return enumList;
        }
    }



    /// <summary>
    /// A strongly typed class for Win32_PerfRawData_PeerNameResolutionProtocolPerf_PeerNameResolutionProtocol WMI objects
    /// </summary>
    public class Win32_PerfRawData_PeerNameResolutionProtocolPerf_PeerNameResolutionProtocol
    {
        /// <summary>
        /// Holds a raw PNRP sample; its properties match the formatted PNRP class name for name,
        /// and only the WMI class behind them differs.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// In this raw class the value is the uncooked sample, which for a counting counter is a
        /// running total rather than a rate. For example, 200 more acks across a timestamp gap of
        /// twice Frequency_PerfTime works out to 100 per second.
        /// </summary>
        public UInt32? Ackreceivedpersecond
        {
            get { return ManagementObject["Ackreceivedpersecond"] as UInt32? ; }
            set { ManagementObject["Ackreceivedpersecond"] = value; }
        }

        public UInt32? Acksentpersecond
        {
            get { return ManagementObject["Acksentpersecond"] as UInt32? ; }
            set { ManagementObject["Acksentpersecond"] = value; }
        }

        public UInt32? Advertisereceivedpersecond
        {
            get { return ManagementObject["Advertisereceivedpersecond"] as UInt32? ; }
            set { ManagementObject["Advertisereceivedpersecond"] = value; }
        }

        public UInt32? Advertisesentpersecond
        {
            get { return ManagementObject["Advertisesentpersecond"] as UInt32? ; }
            set { ManagementObject["Advertisesentpersecond"] = value; }
        }

        public UInt32? Authorityreceivedpersecond
        {
            get { return ManagementObject["Authorityreceivedpersecond"] as UInt32? ; }
            set { ManagementObject["Authorityreceivedpersecond"] = value; }
        }

        public UInt32? Authoritysentpersecond
        {
            get { return ManagementObject["Authoritysentpersecond"] as UInt32? ; }
            set { ManagementObject["Authoritysentpersecond"] = value; }
        }

        public UInt32? Averagebytesreceived
        {
            get { return ManagementObject["Averagebytesreceived"] as UInt32? ; }
            set { ManagementObject["Averagebytesreceived"] = value; }
        }

        public UInt32? Averagebytessent
        {
            get { return ManagementObject["Averagebytessent"] as UInt32? ; }
            set { ManagementObject["Averagebytessent"] = value; }
        }

        public UInt32? CacheEntry
        {
            get { return ManagementObject["CacheEntry"] as UInt32? ; }
            set { ManagementObject["CacheEntry"] = value; }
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

        public UInt32? Estimatedcloudsize
        {
            get { return ManagementObject["Estimatedcloudsize"] as UInt32? ; }
            set { ManagementObject["Estimatedcloudsize"] = value; }
        }

        public UInt32? Floodreceivedpersecond
        {
            get { return ManagementObject["Floodreceivedpersecond"] as UInt32? ; }
            set { ManagementObject["Floodreceivedpersecond"] = value; }
        }

        public UInt32? Floodsentpersecond
        {
            get { return ManagementObject["Floodsentpersecond"] as UInt32? ; }
            set { ManagementObject["Floodsentpersecond"] = value; }
        }

        public UInt64? Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as UInt64? ; }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        public UInt64? Frequency_PerfTime
        {
            // Pairs with Timestamp_PerfTime in that rate calculation; both should come from the
            // same sample object so the timestamp and counter values line up.
            get { return ManagementObject["Frequency_PerfTime"] as UInt64? ; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        public UInt64? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as UInt64? ; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        public UInt32? Inquirereceivedpersecond
        {
            get { return ManagementObject["Inquirereceivedpersecond"] as UInt32? ; }
            set { ManagementObject["Inquirereceivedpersecond"] = value; }
        }

        public UInt32? Inquiresentpersecond
        {
            get { return ManagementObject["Inquiresentpersecond"] as UInt32? ; }
            set { ManagementObject["Inquiresentpersecond"] = value; }
        }

        public UInt32? Lookupreceivedpersecond
        {
            get { return ManagementObject["Lookupreceivedpersecond"] as UInt32? ; }
            set { ManagementObject["Lookupreceivedpersecond"] = value; }
        }

        public UInt32? Lookupsentpersecond
        {
            get { return ManagementObject["Lookupsentpersecond"] as UInt32? ; }
            set { ManagementObject["Lookupsentpersecond"] = value; }
        }

        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        public UInt32? Receivefailures
        {
            get { return ManagementObject["Receivefailures"] as UInt32? ; }
            set { ManagementObject["Receivefailures"] = value; }
        }

        public UInt32? Registration
        {
            get { return ManagementObject["Registration"] as UInt32? ; }
            set { ManagementObject["Registration"] = value; }
        }

        public UInt32? Requestreceivedpersecond
        {
            get { return ManagementObject["Requestreceivedpersecond"] as UInt32? ; }
            set { ManagementObject["Requestreceivedpersecond"] = value; }
        }

        public UInt32? Requestsentpersecond
        {
            get { return ManagementObject["Requestsentpersecond"] as UInt32? ; }
            set { ManagementObject["Requestsentpersecond"] = value; }
        }

        public UInt32? Resolve
        {
            get { return ManagementObject["Resolve"] as UInt32? ; }
            set { ManagementObject["Resolve"] = value; }
        }

        public UInt32? Sendfailures
        {
            get { return ManagementObject["Sendfailures"] as UInt32? ; }
            set { ManagementObject["Sendfailures"] = value; }
        }

        public UInt32? Solicitreceivedpersecond
        {
            get { return ManagementObject["Solicitreceivedpersecond"] as UInt32? ; }
            set { ManagementObject["Solicitreceivedpersecond"] = value; }
        }

        public UInt32? Solicitsentpersecond
        {
            get { return ManagementObject["Solicitsentpersecond"] as UInt32? ; }
            set { ManagementObject["Solicitsentpersecond"] = value; }
        }

        public UInt32? Stalecacheentry
        {
            get { return ManagementObject["Stalecacheentry"] as UInt32? ; }
            set { ManagementObject["Stalecacheentry"] = value; }
        }

        public UInt64? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as UInt64? ; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        public UInt64? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as UInt64? ; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        /// <summary>
        /// Unlike the PerfTime pair, this timestamp counts 100-nanosecond units, so a gap of
        /// 10,000,000 here is one second.
        /// </summary>
        public UInt64? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as UInt64? ; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }

        public UInt32? Unknownmessagetypereceived
        {
            get { return ManagementObject["Unknownmessagetypereceived"] as UInt32? ; }
            set { ManagementObject["Unknownmessagetypereceived"] = value; }
        }


        /// <summary>
        /// Stores obj unchecked; every property of this wrapper then reads through it.
        /// </summary>
        public Win32_PerfRawData_PeerNameResolutionProtocolPerf_PeerNameResolutionProtocol(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of all Win32_PerfRawData_PeerNameResolutionProtocolPerf_PeerNameResolutionProtocol instances
        /// </summary>
        public static IList<Win32_PerfRawData_PeerNameResolutionProtocolPerf_PeerNameResolutionProtocol> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfRawData_PeerNameResolutionProtocolPerf_PeerNameResolutionProtocol> enumList = new List<Win32_PerfRawData_PeerNameResolutionProtocolPerf_PeerNameResolutionProtocol>();
            System.Management.ManagementScope scope =
            	new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // As in the other GetInstances, a failed connection throws here before the query is
            // built, so the caller receives an exception rather than an empty list.
            scope.Connect();

            var queryString = @"select * from Win32_PerfRawData_PeerNameResolutionProtocolPerf_PeerNameResolutionProtocol";
            if (!string.IsNullOrEmpty(filter))
            {
            	// The filter text is not checked here, so a malformed condition only fails when
            	// the searcher runs the query.
            	queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);

            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // connectTimeout counts minutes: the default 20 becomes TimeSpan(0, 20, 0).
                searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        // Each raw sample is wrapped as returned; taking a rate needs a second
                        // call to GetInstances later and a comparison of matching instances.
                        enumList.Add(new Win32_PerfRawData_PeerNameResolutionProtocolPerf_PeerNameResolutionProtocol(obj));
                    }
                }
            }
            
            // Empty when no instance matched; otherwise one wrapper per result in enumeration
            // order.
            return enumList;
        }
    }
}
