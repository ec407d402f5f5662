/*
 * Wraps instances of the WMI class Win32_PerfRawData_PerfOS_Memory and exposes the system memory
 * counters in raw, uncalculated form as nullable typed properties. GetInstances opens root\cimv2
 * on a local or named machine, runs a select over the class with an optional where clause, and
 * wraps each result. Properties read and write the wrapped ManagementObject by name. No rate or
 * percentage is computed here, so callers combine raw values with the Timestamp_ and Frequency_
 * properties, or with a _Base value, themselves.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;

    public class Win32_PerfRawData_PerfOS_Memory
    {
        /// <summary>
        /// Holds the single WMI instance behind every property. It must be non-null before any
        /// property is touched, and the constructor assigns it.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The byte, kilobyte and megabyte forms of available memory are separate WMI properties,
        /// each read on its own. Nothing here derives one from another or checks that they agree.
        /// </summary>
        public UInt64? AvailableBytes
        {
            // The as-cast returns null unless the boxed value is exactly UInt64, so a value boxed
            // as UInt32 would also read as null.
            get { return ManagementObject["AvailableBytes"] as UInt64?; }
            // This writes only to the local ManagementObject. No Put call is made in this class,
            // so WMI itself is not updated.
            set { ManagementObject["AvailableBytes"] = value; }
        }

        public UInt64? AvailableKBytes
        {
            get { return ManagementObject["AvailableKBytes"] as UInt64?; }
            set { ManagementObject["AvailableKBytes"] = value; }
        }

        public UInt64? AvailableMBytes
        {
            get { return ManagementObject["AvailableMBytes"] as UInt64?; }
            set { ManagementObject["AvailableMBytes"] = value; }
        }

        public UInt64? CacheBytes
        {
            get { return ManagementObject["CacheBytes"] as UInt64?; }
            set { ManagementObject["CacheBytes"] = value; }
        }

        public UInt64? CacheBytesPeak
        {
            get { return ManagementObject["CacheBytesPeak"] as UInt64?; }
            set { ManagementObject["CacheBytesPeak"] = value; }
        }

        /// <summary>
        /// In this raw class, a Persec value is a running count, not a rate, so a rate needs two
        /// samples. For example, a count rising from 1000 to 1600 while Timestamp_PerfTime advances
        /// by 2 × Frequency_PerfTime gives 600 / 2 = 300 per second.
        /// </summary>
        public UInt32? CacheFaultsPersec
        {
            get { return ManagementObject["CacheFaultsPersec"] as UInt32?; }
            set { ManagementObject["CacheFaultsPersec"] = value; }
        }

        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        public UInt64? CommitLimit
        {
            get { return ManagementObject["CommitLimit"] as UInt64?; }
            set { ManagementObject["CommitLimit"] = value; }
        }

        public UInt64? CommittedBytes
        {
            get { return ManagementObject["CommittedBytes"] as UInt64?; }
            set { ManagementObject["CommittedBytes"] = value; }
        }

        public UInt32? DemandZeroFaultsPersec
        {
            get { return ManagementObject["DemandZeroFaultsPersec"] as UInt32?; }
            set { ManagementObject["DemandZeroFaultsPersec"] = value; }
        }

        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>
        /// Byte totals such as this one are UInt64?, while page-table entry and per-second counts
        /// are UInt32?. Each getter's cast must match the boxed type exactly or it returns null.
        /// </summary>
        public UInt64? FreeAndZeroPageListBytes
        {
            get { return ManagementObject["FreeAndZeroPageListBytes"] as UInt64?; }
            set { ManagementObject["FreeAndZeroPageListBytes"] = value; }
        }

        public UInt32? FreeSystemPageTableEntries
        {
            get { return ManagementObject["FreeSystemPageTableEntries"] as UInt32?; }
            set { ManagementObject["FreeSystemPageTableEntries"] = value; }
        }

        /// <summary>
        /// Frequency_PerfTime is the tick rate of the clock behind Timestamp_PerfTime.
        /// Frequency_Sys100NS pairs with Timestamp_Sys100NS, and Frequency_Object with
        /// Timestamp_Object.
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

        public UInt32? LongTermAverageStandbyCacheLifetimes
        {
            get { return ManagementObject["LongTermAverageStandbyCacheLifetimes"] as UInt32?; }
            set { ManagementObject["LongTermAverageStandbyCacheLifetimes"] = value; }
        }

        public UInt64? ModifiedPageListBytes
        {
            get { return ManagementObject["ModifiedPageListBytes"] as UInt64?; }
            set { ManagementObject["ModifiedPageListBytes"] = value; }
        }

        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>
        /// PageFaultsPersec through PageWritesPersec are raw running counts like CacheFaultsPersec.
        /// They need the same two-sample treatment to become per-second values.
        /// </summary>
        public UInt32? PageFaultsPersec
        {
            get { return ManagementObject["PageFaultsPersec"] as UInt32?; }
            set { ManagementObject["PageFaultsPersec"] = value; }
        }

        public UInt32? PageReadsPersec
        {
            get { return ManagementObject["PageReadsPersec"] as UInt32?; }
            set { ManagementObject["PageReadsPersec"] = value; }
        }

        public UInt32? PagesInputPersec
        {
            get { return ManagementObject["PagesInputPersec"] as UInt32?; }
            set { ManagementObject["PagesInputPersec"] = value; }
        }

        public UInt32? PagesOutputPersec
        {
            get { return ManagementObject["PagesOutputPersec"] as UInt32?; }
            set { ManagementObject["PagesOutputPersec"] = value; }
        }

        public UInt32? PagesPersec
        {
            get { return ManagementObject["PagesPersec"] as UInt32?; }
            set { ManagementObject["PagesPersec"] = value; }
        }

        public UInt32? PageWritesPersec
        {
            get { return ManagementObject["PageWritesPersec"] as UInt32?; }
            set { ManagementObject["PageWritesPersec"] = value; }
        }

        /// <summary>
        /// This value is meaningful only against PercentCommittedBytesInUse_Base, as 100 × value /
        /// base. For example, 3000 over 12000 gives 25 percent. A zero base leaves the ratio
        /// undefined, and either property may read as null.
        /// </summary>
        public UInt32? PercentCommittedBytesInUse
        {
            get { return ManagementObject["PercentCommittedBytesInUse"] as UInt32?; }
            set { ManagementObject["PercentCommittedBytesInUse"] = value; }
        }

        public UInt32? PercentCommittedBytesInUse_Base
        {
            get { return ManagementObject["PercentCommittedBytesInUse_Base"] as UInt32?; }
            set { ManagementObject["PercentCommittedBytesInUse_Base"] = value; }
        }

        /// <summary>
        /// Allocation counts are UInt32?, while the matching byte totals are UInt64?. Mixing them
        /// in arithmetic needs an explicit widening by the caller.
        /// </summary>
        public UInt32? PoolNonpagedAllocs
        {
            get { return ManagementObject["PoolNonpagedAllocs"] as UInt32?; }
            set { ManagementObject["PoolNonpagedAllocs"] = value; }
        }

        public UInt64? PoolNonpagedBytes
        {
            get { return ManagementObject["PoolNonpagedBytes"] as UInt64?; }
            set { ManagementObject["PoolNonpagedBytes"] = value; }
        }

        public UInt32? PoolPagedAllocs
        {
            get { return ManagementObject["PoolPagedAllocs"] as UInt32?; }
            set { ManagementObject["PoolPagedAllocs"] = value; }
        }

        public UInt64? PoolPagedBytes
        {
            get { return ManagementObject["PoolPagedBytes"] as UInt64?; }
            set { ManagementObject["PoolPagedBytes"] = value; }
        }

        public UInt64? PoolPagedResidentBytes
        {
            get { return ManagementObject["PoolPagedResidentBytes"] as UInt64?; }
            set { ManagementObject["PoolPagedResidentBytes"] = value; }
        }

        /// <summary>
        /// The three standby cache byte values are separate properties; any total across them is
        /// left to callers.
        /// </summary>
        public UInt64? StandbyCacheCoreBytes
        {
            get { return ManagementObject["StandbyCacheCoreBytes"] as UInt64?; }
            set { ManagementObject["StandbyCacheCoreBytes"] = value; }
        }

        public UInt64? StandbyCacheNormalPriorityBytes
        {
            get { return ManagementObject["StandbyCacheNormalPriorityBytes"] as UInt64?; }
            set { ManagementObject["StandbyCacheNormalPriorityBytes"] = value; }
        }

        public UInt64? StandbyCacheReserveBytes
        {
            get { return ManagementObject["StandbyCacheReserveBytes"] as UInt64?; }
            set { ManagementObject["StandbyCacheReserveBytes"] = value; }
        }

        public UInt64? SystemCacheResidentBytes
        {
            get { return ManagementObject["SystemCacheResidentBytes"] as UInt64?; }
            set { ManagementObject["SystemCacheResidentBytes"] = value; }
        }

        public UInt64? SystemCodeResidentBytes
        {
            get { return ManagementObject["SystemCodeResidentBytes"] as UInt64?; }
            set { ManagementObject["SystemCodeResidentBytes"] = value; }
        }

        public UInt64? SystemCodeTotalBytes
        {
            get { return ManagementObject["SystemCodeTotalBytes"] as UInt64?; }
            set { ManagementObject["SystemCodeTotalBytes"] = value; }
        }

        public UInt64? SystemDriverResidentBytes
        {
            get { return ManagementObject["SystemDriverResidentBytes"] as UInt64?; }
            set { ManagementObject["SystemDriverResidentBytes"] = value; }
        }

        public UInt64? SystemDriverTotalBytes
        {
            get { return ManagementObject["SystemDriverTotalBytes"] as UInt64?; }
            set { ManagementObject["SystemDriverTotalBytes"] = value; }
        }

        /// <summary>
        /// Between two reads of the same instance, the difference in Timestamp_PerfTime is the
        /// elapsed time for turning raw counts into rates. A zero difference gives no usable rate.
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

        /// <summary>
        /// TransitionFaultsPersec, TransitionPagesRePurposedPersec and WriteCopiesPersec are also
        /// raw running counts, not per-second values.
        /// </summary>
        public UInt32? TransitionFaultsPersec
        {
            get { return ManagementObject["TransitionFaultsPersec"] as UInt32?; }
            set { ManagementObject["TransitionFaultsPersec"] = value; }
        }

        public UInt32? TransitionPagesRePurposedPersec
        {
            get { return ManagementObject["TransitionPagesRePurposedPersec"] as UInt32?; }
            set { ManagementObject["TransitionPagesRePurposedPersec"] = value; }
        }

        public UInt32? WriteCopiesPersec
        {
            get { return ManagementObject["WriteCopiesPersec"] as UInt32?; }
            set { ManagementObject["WriteCopiesPersec"] = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Win32_PerfRawData_PerfOS_Memory(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_PerfRawData_PerfOS_Memory> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retval = new List<Win32_PerfRawData_PerfOS_Memory>();
            
            // A computerName of "." targets the local machine as \\.\root\cimv2; "host1" gives
            // \\host1\root\cimv2.
            ManagementScope scope = new ManagementScope (@"\\" + computerName + @"\root\cimv2");
            // Connecting before building the query means an unreachable machine or denied access
            // throws here. This method does not catch it, so the caller receives the exception.
            scope.Connect();
            
            var selectStr = "select * from Win32_PerfRawData_PerfOS_Memory";
            // The filter is appended verbatim as a WQL where clause. For example, "CommittedBytes
            // > 0" yields "select * from Win32_PerfRawData_PerfOS_Memory where CommittedBytes >
            // 0". A null or empty filter selects all instances.
            if (!string.IsNullOrEmpty(filter))
                selectStr = selectStr + " where " + filter;
            
            ObjectQuery objQuery = new ObjectQuery(selectStr);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objQuery))
            {
                // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes. The
                // default of 20 means 20 minutes, and it governs the query rather than Connect.
                searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                
                // The collection and the searcher are disposed on leaving these blocks, after the
                // loop has wrapped every result. With no matches, the returned list is empty but
                // not null.
                using (var objectCollection = searcher.Get())
                {
                    foreach(var o in objectCollection)
                    {
                        // The as-cast gives null for an element that is not a ManagementObject,
                        // and the wrapper is added holding null.
                        var item = new Win32_PerfRawData_PerfOS_Memory(o as ManagementObject);
                        retval.Add(item);
                    }
                }
            }

            return retval;
        }
    }
}
