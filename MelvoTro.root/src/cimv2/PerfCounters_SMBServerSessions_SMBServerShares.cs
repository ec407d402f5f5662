/*
 * Wraps two WMI performance classes from the root\cimv2 namespace as typed objects: one holds raw
 * counters for SMB server sessions, the other formatted counters for SMB server shares. Each class
 * keeps a single ManagementObject, and every property reads or writes one named WMI property on
 * it, casting the boxed value to a nullable type. The static GetInstances method on each class
 * connects to a machine's root\cimv2 scope, runs a "select *" WQL query with an optional where
 * clause, and wraps each returned object. Call GetInstances, or pass an existing ManagementObject
 * to the constructor, before reading any property.
 */
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

#region WMI classes

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Typed view over one Win32_PerfRawData_Counters_SMBServerSessions instance. The values are
    /// raw counter readings, not finished rates or averages. Several counters come with a matching
    /// "_Base" denominator, and rates need the Frequency_ and Timestamp_ values, so a caller
    /// usually takes two snapshots and combines the differences. No method here does that
    /// arithmetic.
    /// </summary>
    public class Win32_PerfRawData_Counters_SMBServerSessions
    {
        /// <summary>
        /// The only state the class holds. Every property accessor indexes into it, so a null value
        /// here makes each getter and setter throw NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Raw numerator paired with AvgBytesPerRead_Base. Under the usual raw performance-counter
        /// rules, a caller divides the change in this value by the change in the base between two
        /// samples. For example, a rise of 8192 here and 2 in the base gives 8192 / 2 = 4096 bytes
        /// per read.
        /// </summary>
        public UInt64? AvgBytesPerRead
        {
            // The "as UInt64?" cast yields null both when WMI reports no value and when the boxed
            // value is any type other than UInt64. A property stored as another integer width
            // therefore reads as null instead of being converted.
            get { return this.ManagementObject["AvgBytesPerRead"] as UInt64?; }
            // Assigning a value changes only the property on the held ManagementObject. No method
            // in this class calls Put, so nothing written here reaches WMI.
            set { this.ManagementObject["AvgBytesPerRead"] = value; }
        }
        /// <summary>
        /// Denominator for AvgBytesPerRead. It is read as UInt32 while its numerator is UInt64, so
        /// each cast has to match the type WMI actually boxes.
        /// </summary>
        public UInt32? AvgBytesPerRead_Base
        {
            get { return this.ManagementObject["AvgBytesPerRead_Base"] as UInt32?; }
            set { this.ManagementObject["AvgBytesPerRead_Base"] = value; }
        }
        public UInt64? AvgBytesPerWrite
        {
            get { return this.ManagementObject["AvgBytesPerWrite"] as UInt64?; }
            set { this.ManagementObject["AvgBytesPerWrite"] = value; }
        }
        public UInt32? AvgBytesPerWrite_Base
        {
            get { return this.ManagementObject["AvgBytesPerWrite_Base"] as UInt32?; }
            set { this.ManagementObject["AvgBytesPerWrite_Base"] = value; }
        }
        public UInt64? AvgDataBytesPerRequest
        {
            get { return this.ManagementObject["AvgDataBytesPerRequest"] as UInt64?; }
            set { this.ManagementObject["AvgDataBytesPerRequest"] = value; }
        }
        public UInt32? AvgDataBytesPerRequest_Base
        {
            get { return this.ManagementObject["AvgDataBytesPerRequest_Base"] as UInt32?; }
            set { this.ManagementObject["AvgDataBytesPerRequest_Base"] = value; }
        }
        public UInt64? AvgDataQueueLength
        {
            get { return this.ManagementObject["AvgDataQueueLength"] as UInt64?; }
            set { this.ManagementObject["AvgDataQueueLength"] = value; }
        }
        public UInt64? AvgReadQueueLength
        {
            get { return this.ManagementObject["AvgReadQueueLength"] as UInt64?; }
            set { this.ManagementObject["AvgReadQueueLength"] = value; }
        }
        /// <summary>
        /// The time-per-request counters in this class use UInt32 for both the value and its base.
        /// A caller dividing them should widen the values first.
        /// </summary>
        public UInt32? AvgsecPerDataRequest
        {
            get { return this.ManagementObject["AvgsecPerDataRequest"] as UInt32?; }
            set { this.ManagementObject["AvgsecPerDataRequest"] = value; }
        }
        public UInt32? AvgsecPerDataRequest_Base
        {
            get { return this.ManagementObject["AvgsecPerDataRequest_Base"] as UInt32?; }
            set { this.ManagementObject["AvgsecPerDataRequest_Base"] = value; }
        }
        public UInt32? AvgsecPerRead
        {
            get { return this.ManagementObject["AvgsecPerRead"] as UInt32?; }
            set { this.ManagementObject["AvgsecPerRead"] = value; }
        }
        public UInt32? AvgsecPerRead_Base
        {
            get { return this.ManagementObject["AvgsecPerRead_Base"] as UInt32?; }
            set { this.ManagementObject["AvgsecPerRead_Base"] = value; }
        }
        public UInt32? AvgsecPerRequest
        {
            get { return this.ManagementObject["AvgsecPerRequest"] as UInt32?; }
            set { this.ManagementObject["AvgsecPerRequest"] = value; }
        }
        public UInt32? AvgsecPerRequest_Base
        {
            get { return this.ManagementObject["AvgsecPerRequest_Base"] as UInt32?; }
            set { this.ManagementObject["AvgsecPerRequest_Base"] = value; }
        }
        public UInt32? AvgsecPerWrite
        {
            get { return this.ManagementObject["AvgsecPerWrite"] as UInt32?; }
            set { this.ManagementObject["AvgsecPerWrite"] = value; }
        }
        public UInt32? AvgsecPerWrite_Base
        {
            get { return this.ManagementObject["AvgsecPerWrite_Base"] as UInt32?; }
            set { this.ManagementObject["AvgsecPerWrite_Base"] = value; }
        }
        public UInt64? AvgWriteQueueLength
        {
            get { return this.ManagementObject["AvgWriteQueueLength"] as UInt64?; }
            set { this.ManagementObject["AvgWriteQueueLength"] = value; }
        }
        /// <summary>
        /// The "as String" cast gives null for a missing value or a non-string value. It never
        /// throws on a type mismatch.
        /// </summary>
        public String Caption
        {
            get { return this.ManagementObject["Caption"] as String; }
            set { this.ManagementObject["Caption"] = value; }
        }
        public UInt64? CurrentDataQueueLength
        {
            get { return this.ManagementObject["CurrentDataQueueLength"] as UInt64?; }
            set { this.ManagementObject["CurrentDataQueueLength"] = value; }
        }
        public UInt64? CurrentDurableOpenFileCount
        {
            get { return this.ManagementObject["CurrentDurableOpenFileCount"] as UInt64?; }
            set { this.ManagementObject["CurrentDurableOpenFileCount"] = value; }
        }
        public UInt64? CurrentOpenFileCount
        {
            get { return this.ManagementObject["CurrentOpenFileCount"] as UInt64?; }
            set { this.ManagementObject["CurrentOpenFileCount"] = value; }
        }
        public UInt64? CurrentPendingRequests
        {
            get { return this.ManagementObject["CurrentPendingRequests"] as UInt64?; }
            set { this.ManagementObject["CurrentPendingRequests"] = value; }
        }
        public UInt64? DataBytesPersec
        {
            get { return this.ManagementObject["DataBytesPersec"] as UInt64?; }
            set { this.ManagementObject["DataBytesPersec"] = value; }
        }
        public UInt32? DataRequestsPersec
        {
            get { return this.ManagementObject["DataRequestsPersec"] as UInt32?; }
            set { this.ManagementObject["DataRequestsPersec"] = value; }
        }
        public String Description
        {
            get { return this.ManagementObject["Description"] as String; }
            set { this.ManagementObject["Description"] = value; }
        }
        public UInt64? FilesOpenedPersec
        {
            get { return this.ManagementObject["FilesOpenedPersec"] as UInt64?; }
            set { this.ManagementObject["FilesOpenedPersec"] = value; }
        }
        /// <summary>
        /// Frequency_PerfTime and Timestamp_PerfTime turn counter differences into per-second
        /// rates. For example, DataBytesPersec rising by 1,000,000 while Timestamp_PerfTime rises
        /// by 20,000,000 at a frequency of 10,000,000 ticks per second spans 2 seconds. That gives
        /// 500,000 bytes per second.
        /// </summary>
        public UInt64? Frequency_Object
        {
            get { return this.ManagementObject["Frequency_Object"] as UInt64?; }
            set { this.ManagementObject["Frequency_Object"] = value; }
        }
        public UInt64? Frequency_PerfTime
        {
            get { return this.ManagementObject["Frequency_PerfTime"] as UInt64?; }
            set { this.ManagementObject["Frequency_PerfTime"] = value; }
        }
        public UInt64? Frequency_Sys100NS
        {
            get { return this.ManagementObject["Frequency_Sys100NS"] as UInt64?; }
            set { this.ManagementObject["Frequency_Sys100NS"] = value; }
        }
        public UInt64? MetadataRequestsPersec
        {
            get { return this.ManagementObject["MetadataRequestsPersec"] as UInt64?; }
            set { this.ManagementObject["MetadataRequestsPersec"] = value; }
        }
        public String Name
        {
            get { return this.ManagementObject["Name"] as String; }
            set { this.ManagementObject["Name"] = value; }
        }
        public UInt64? PercentPersistentHandles
        {
            get { return this.ManagementObject["PercentPersistentHandles"] as UInt64?; }
            set { this.ManagementObject["PercentPersistentHandles"] = value; }
        }
        /// <summary>
        /// Unlike most "_Base" companions in this class, this one is typed UInt64.
        /// </summary>
        public UInt64? PercentPersistentHandles_Base
        {
            get { return this.ManagementObject["PercentPersistentHandles_Base"] as UInt64?; }
            set { this.ManagementObject["PercentPersistentHandles_Base"] = value; }
        }
        public UInt64? PercentResilientHandles
        {
            get { return this.ManagementObject["PercentResilientHandles"] as UInt64?; }
            set { this.ManagementObject["PercentResilientHandles"] = value; }
        }
        public UInt64? PercentResilientHandles_Base
        {
            get { return this.ManagementObject["PercentResilientHandles_Base"] as UInt64?; }
            set { this.ManagementObject["PercentResilientHandles_Base"] = value; }
        }
        public UInt64? ReadBytesPersec
        {
            get { return this.ManagementObject["ReadBytesPersec"] as UInt64?; }
            set { this.ManagementObject["ReadBytesPersec"] = value; }
        }
        public UInt32? ReadRequestsPersec
        {
            get { return this.ManagementObject["ReadRequestsPersec"] as UInt32?; }
            set { this.ManagementObject["ReadRequestsPersec"] = value; }
        }
        public UInt64? ReceivedBytesPersec
        {
            get { return this.ManagementObject["ReceivedBytesPersec"] as UInt64?; }
            set { this.ManagementObject["ReceivedBytesPersec"] = value; }
        }
        public UInt64? RequestsPersec
        {
            get { return this.ManagementObject["RequestsPersec"] as UInt64?; }
            set { this.ManagementObject["RequestsPersec"] = value; }
        }
        public UInt64? SentBytesPersec
        {
            get { return this.ManagementObject["SentBytesPersec"] as UInt64?; }
            set { this.ManagementObject["SentBytesPersec"] = value; }
        }
        /// <summary>
        /// A Timestamp_ value is only meaningful together with the Frequency_ value of the same
        /// suffix: Object, PerfTime or Sys100NS. A caller should take both from the same snapshot.
        /// </summary>
        public UInt64? Timestamp_Object
        {
            get { return this.ManagementObject["Timestamp_Object"] as UInt64?; }
            set { this.ManagementObject["Timestamp_Object"] = value; }
        }
        public UInt64? Timestamp_PerfTime
        {
            get { return this.ManagementObject["Timestamp_PerfTime"] as UInt64?; }
            set { this.ManagementObject["Timestamp_PerfTime"] = value; }
        }
        public UInt64? Timestamp_Sys100NS
        {
            get { return this.ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
            set { this.ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        public UInt64? TotalDurableHandleReopenCount
        {
            get { return this.ManagementObject["TotalDurableHandleReopenCount"] as UInt64?; }
            set { this.ManagementObject["TotalDurableHandleReopenCount"] = value; }
        }
        public UInt64? TotalFailedDurableHandleReopenCount
        {
            get { return this.ManagementObject["TotalFailedDurableHandleReopenCount"] as UInt64?; }
            set { this.ManagementObject["TotalFailedDurableHandleReopenCount"] = value; }
        }
        public UInt64? TotalFailedPersistentHandleReopenCount
        {
            get { return this.ManagementObject["TotalFailedPersistentHandleReopenCount"] as UInt64?; }
            set { this.ManagementObject["TotalFailedPersistentHandleReopenCount"] = value; }
        }
        public UInt64? TotalFailedResilientHandleReopenCount
        {
            get { return this.ManagementObject["TotalFailedResilientHandleReopenCount"] as UInt64?; }
            set { this.ManagementObject["TotalFailedResilientHandleReopenCount"] = value; }
        }
        public UInt64? TotalFileOpenCount
        {
            get { return this.ManagementObject["TotalFileOpenCount"] as UInt64?; }
            set { this.ManagementObject["TotalFileOpenCount"] = value; }
        }
        public UInt64? TotalPersistentHandleReopenCount
        {
            get { return this.ManagementObject["TotalPersistentHandleReopenCount"] as UInt64?; }
            set { this.ManagementObject["TotalPersistentHandleReopenCount"] = value; }
        }
        public UInt64? TotalResilientHandleReopenCount
        {
            get { return this.ManagementObject["TotalResilientHandleReopenCount"] as UInt64?; }
            set { this.ManagementObject["TotalResilientHandleReopenCount"] = value; }
        }
        public UInt64? TransferredBytesPersec
        {
            get { return this.ManagementObject["TransferredBytesPersec"] as UInt64?; }
            set { this.ManagementObject["TransferredBytesPersec"] = value; }
        }
        public UInt64? TreeConnectCount
        {
            get { return this.ManagementObject["TreeConnectCount"] as UInt64?; }
            set { this.ManagementObject["TreeConnectCount"] = value; }
        }
        public UInt64? WriteBytesPersec
        {
            get { return this.ManagementObject["WriteBytesPersec"] as UInt64?; }
            set { this.ManagementObject["WriteBytesPersec"] = value; }
        }
        public UInt32? WriteRequestsPersec
        {
            get { return this.ManagementObject["WriteRequestsPersec"] as UInt32?; }
            set { this.ManagementObject["WriteRequestsPersec"] = value; }
        }
        /// <summary>
        /// Wraps the given object without checking it is non-null or of the expected WMI class. A
        /// mismatched object shows up later as null or failing property reads.
        /// </summary>
        public Win32_PerfRawData_Counters_SMBServerSessions(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        /// <summary>
        /// Connects to root\cimv2 on computerName and queries every instance of this WMI class. The
        /// optional filter narrows the query. Each result is wrapped in a new instance of this
        /// class. Returns an empty list when the query matches nothing. If connecting or
        /// enumerating fails, the exception reaches the caller and no partial list is returned.
        /// </summary>
        public static IList<Win32_PerfRawData_Counters_SMBServerSessions> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_PerfRawData_Counters_SMBServerSessions>();
            // With the default "." the path is \\.\root\cimv2, the local machine. Passing "srv01"
            // gives \\srv01\root\cimv2.
            var ms = new ManagementScope(String.Format(@"\\{0}\root\cimv2", computerName));
            // Connects explicitly, so connection failures surface here, before the query is built
            // or run.
            ms.Connect();
            string strQuery = "select * from Win32_PerfRawData_Counters_SMBServerSessions";
            // The filter is appended word for word after " where ", so it must be a valid WQL
            // condition. For example, "Name = 'x'" produces "select * from
            // Win32_PerfRawData_Counters_SMBServerSessions where Name = 'x'". A null or empty
            // filter adds no where clause.
            if (!String.IsNullOrEmpty(filter))
                strQuery += " where " + filter;
            var q = new ObjectQuery(strQuery);
            using (var searcher = new ManagementObjectSearcher(ms, q))
            {
                // The TimeSpan arguments are hours, minutes and seconds, so connectTimeout counts
                // minutes: the default 20 means 20 minutes. The value is set on the query options
                // only; the earlier Connect call does not use it.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Disposing the collection does not dispose the ManagementObject items already
                // wrapped. They stay in the returned list, and the caller owns them.
                using (var items = searcher.Get())
                    foreach (ManagementObject item in items)
                        result.Add(new Win32_PerfRawData_Counters_SMBServerSessions(item));
            }
            // List order follows the order in which the searcher enumerated the instances.
            return result;
        }
    }

    /// <summary>
    /// Typed view over one Win32_PerfFormattedData_Counters_SMBServerShares instance. Formatted
    /// classes report values already computed from samples, so this class has no "_Base"
    /// denominators. It uses the same wrapping, casting and query approach as the sessions class.
    /// </summary>
    public class Win32_PerfFormattedData_Counters_SMBServerShares
    {
        public ManagementObject ManagementObject { get; set; }
        public UInt64? AvgBytesPerRead
        {
            // As in the raw class, the cast returns null when the value is missing or boxed as a
            // different type. A setter only changes the held ManagementObject, because Put is
            // never called.
            get { return this.ManagementObject["AvgBytesPerRead"] as UInt64?; }
            set { this.ManagementObject["AvgBytesPerRead"] = value; }
        }
        public UInt64? AvgBytesPerWrite
        {
            get { return this.ManagementObject["AvgBytesPerWrite"] as UInt64?; }
            set { this.ManagementObject["AvgBytesPerWrite"] = value; }
        }
        public UInt64? AvgDataBytesPerRequest
        {
            get { return this.ManagementObject["AvgDataBytesPerRequest"] as UInt64?; }
            set { this.ManagementObject["AvgDataBytesPerRequest"] = value; }
        }
        public UInt64? AvgDataQueueLength
        {
            get { return this.ManagementObject["AvgDataQueueLength"] as UInt64?; }
            set { this.ManagementObject["AvgDataQueueLength"] = value; }
        }
        public UInt64? AvgReadQueueLength
        {
            get { return this.ManagementObject["AvgReadQueueLength"] as UInt64?; }
            set { this.ManagementObject["AvgReadQueueLength"] = value; }
        }
        public UInt32? AvgsecPerDataRequest
        {
            get { return this.ManagementObject["AvgsecPerDataRequest"] as UInt32?; }
            set { this.ManagementObject["AvgsecPerDataRequest"] = value; }
        }
        public UInt32? AvgsecPerRead
        {
            get { return this.ManagementObject["AvgsecPerRead"] as UInt32?; }
            set { this.ManagementObject["AvgsecPerRead"] = value; }
        }
        public UInt32? AvgsecPerRequest
        {
            get { return this.ManagementObject["AvgsecPerRequest"] as UInt32?; }
            set { this.ManagementObject["AvgsecPerRequest"] = value; }
        }
        public UInt32? AvgsecPerWrite
        {
            get { return this.ManagementObject["AvgsecPerWrite"] as UInt32?; }
            set { this.ManagementObject["AvgsecPerWrite"] = value; }
        }
        public UInt64? AvgWriteQueueLength
        {
            get { return this.ManagementObject["AvgWriteQueueLength"] as UInt64?; }
            set { this.ManagementObject["AvgWriteQueueLength"] = value; }
        }
        public String Caption
        {
            get { return this.ManagementObject["Caption"] as String; }
            set { this.ManagementObject["Caption"] = value; }
        }
        public UInt64? CurrentDataQueueLength
        {
            get { return this.ManagementObject["CurrentDataQueueLength"] as UInt64?; }
            set { this.ManagementObject["CurrentDataQueueLength"] = value; }
        }
        public UInt64? CurrentDurableOpenFileCount
        {
            get { return this.ManagementObject["CurrentDurableOpenFileCount"] as UInt64?; }
            set { this.ManagementObject["CurrentDurableOpenFileCount"] = value; }
        }
        public UInt64? CurrentOpenFileCount
        {
            get { return this.ManagementObject["CurrentOpenFileCount"] as UInt64?; }
            set { this.ManagementObject["CurrentOpenFileCount"] = value; }
        }
        public UInt64? CurrentPendingRequests
        {
            get { return this.ManagementObject["CurrentPendingRequests"] as UInt64?; }
            set { this.ManagementObject["CurrentPendingRequests"] = value; }
        }
        public UInt64? DataBytesPersec
        {
            get { return this.ManagementObject["DataBytesPersec"] as UInt64?; }
            set { this.ManagementObject["DataBytesPersec"] = value; }
        }
        public UInt32? DataRequestsPersec
        {
            get { return this.ManagementObject["DataRequestsPersec"] as UInt32?; }
            set { this.ManagementObject["DataRequestsPersec"] = value; }
        }
        public String Description
        {
            get { return this.ManagementObject["Description"] as String; }
            set { this.ManagementObject["Description"] = value; }
        }
        public UInt64? FilesOpenedPersec
        {
            get { return this.ManagementObject["FilesOpenedPersec"] as UInt64?; }
            set { this.ManagementObject["FilesOpenedPersec"] = value; }
        }
        /// <summary>
        /// Frequency_ and Timestamp_ values are still exposed here, but the formatted counters need
        /// no further division by them.
        /// </summary>
        public UInt64? Frequency_Object
        {
            get { return this.ManagementObject["Frequency_Object"] as UInt64?; }
            set { this.ManagementObject["Frequency_Object"] = value; }
        }
        public UInt64? Frequency_PerfTime
        {
            get { return this.ManagementObject["Frequency_PerfTime"] as UInt64?; }
            set { this.ManagementObject["Frequency_PerfTime"] = value; }
        }
        public UInt64? Frequency_Sys100NS
        {
            get { return this.ManagementObject["Frequency_Sys100NS"] as UInt64?; }
            set { this.ManagementObject["Frequency_Sys100NS"] = value; }
        }
        public UInt64? MetadataRequestsPersec
        {
            get { return this.ManagementObject["MetadataRequestsPersec"] as UInt64?; }
            set { this.ManagementObject["MetadataRequestsPersec"] = value; }
        }
        public String Name
        {
            get { return this.ManagementObject["Name"] as String; }
            set { this.ManagementObject["Name"] = value; }
        }
        public UInt64? PercentPersistentHandles
        {
            get { return this.ManagementObject["PercentPersistentHandles"] as UInt64?; }
            set { this.ManagementObject["PercentPersistentHandles"] = value; }
        }
        public UInt64? PercentResilientHandles
        {
            get { return this.ManagementObject["PercentResilientHandles"] as UInt64?; }
            set { this.ManagementObject["PercentResilientHandles"] = value; }
        }
        public UInt64? ReadBytesPersec
        {
            get { return this.ManagementObject["ReadBytesPersec"] as UInt64?; }
            set { this.ManagementObject["ReadBytesPersec"] = value; }
        }
        public UInt32? ReadRequestsPersec
        {
            get { return this.ManagementObject["ReadRequestsPersec"] as UInt32?; }
            set { this.ManagementObject["ReadRequestsPersec"] = value; }
        }
        public UInt64? ReceivedBytesPersec
        {
            get { return this.ManagementObject["ReceivedBytesPersec"] as UInt64?; }
            set { this.ManagementObject["ReceivedBytesPersec"] = value; }
        }
        public UInt64? RequestsPersec
        {
            get { return this.ManagementObject["RequestsPersec"] as UInt64?; }
            set { this.ManagementObject["RequestsPersec"] = value; }
        }
        public UInt64? SentBytesPersec
        {
            get { return this.ManagementObject["SentBytesPersec"] as UInt64?; }
            set { this.ManagementObject["SentBytesPersec"] = value; }
        }
        public UInt64? Timestamp_Object
        {
            get { return this.ManagementObject["Timestamp_Object"] as UInt64?; }
            set { this.ManagementObject["Timestamp_Object"] = value; }
        }
        public UInt64? Timestamp_PerfTime
        {
            get { return this.ManagementObject["Timestamp_PerfTime"] as UInt64?; }
            set { this.ManagementObject["Timestamp_PerfTime"] = value; }
        }
        public UInt64? Timestamp_Sys100NS
        {
            get { return this.ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
            set { this.ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        public UInt64? TotalDurableHandleReopenCount
        {
            get { return this.ManagementObject["TotalDurableHandleReopenCount"] as UInt64?; }
            set { this.ManagementObject["TotalDurableHandleReopenCount"] = value; }
        }
        public UInt64? TotalFailedDurableHandleReopenCount
        {
            get { return this.ManagementObject["TotalFailedDurableHandleReopenCount"] as UInt64?; }
            set { this.ManagementObject["TotalFailedDurableHandleReopenCount"] = value; }
        }
        public UInt64? TotalFailedPersistentHandleReopenCount
        {
            get { return this.ManagementObject["TotalFailedPersistentHandleReopenCount"] as UInt64?; }
            set { this.ManagementObject["TotalFailedPersistentHandleReopenCount"] = value; }
        }
        public UInt64? TotalFailedResilientHandleReopenCount
        {
            get { return this.ManagementObject["TotalFailedResilientHandleReopenCount"] as UInt64?; }
            set { this.ManagementObject["TotalFailedResilientHandleReopenCount"] = value; }
        }
        public UInt64? TotalFileOpenCount
        {
            get { return this.ManagementObject["TotalFileOpenCount"] as UInt64?; }
            set { this.ManagementObject["TotalFileOpenCount"] = value; }
        }
        public UInt64? TotalPersistentHandleReopenCount
        {
            get { return this.ManagementObject["TotalPersistentHandleReopenCount"] as UInt64?; }
            set { this.ManagementObject["TotalPersistentHandleReopenCount"] = value; }
        }
        public UInt64? TotalResilientHandleReopenCount
        {
            get { return this.ManagementObject["TotalResilientHandleReopenCount"] as UInt64?; }
            set { this.ManagementObject["TotalResilientHandleReopenCount"] = value; }
        }
        public UInt64? TransferredBytesPersec
        {
            get { return this.ManagementObject["TransferredBytesPersec"] as UInt64?; }
            set { this.ManagementObject["TransferredBytesPersec"] = value; }
        }
        public UInt64? TreeConnectCount
        {
            get { return this.ManagementObject["TreeConnectCount"] as UInt64?; }
            set { this.ManagementObject["TreeConnectCount"] = value; }
        }
        public UInt64? WriteBytesPersec
        {
            get { return this.ManagementObject["WriteBytesPersec"] as UInt64?; }
            set { this.ManagementObject["WriteBytesPersec"] = value; }
        }
        public UInt32? WriteRequestsPersec
        {
            get { return this.ManagementObject["WriteRequestsPersec"] as UInt32?; }
            set { this.ManagementObject["WriteRequestsPersec"] = value; }
        }
        /// <summary>
        /// Stores the object as given, with no null or class check. Every property accessor then
        /// depends on it.
        /// </summary>
        public Win32_PerfFormattedData_Counters_SMBServerShares(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        /// <summary>
        /// Works the same way as the sessions GetInstances: it connects to
        /// \\computerName\root\cimv2, appends the optional WQL filter, runs the query with a
        /// timeout in minutes, and wraps each result. Failures propagate to the caller, and an
        /// empty match returns an empty list.
        /// </summary>
        public static IList<Win32_PerfFormattedData_Counters_SMBServerShares> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_PerfFormattedData_Counters_SMBServerShares>();
            var ms = new ManagementScope(String.Format(@"\\{0}\root\cimv2", computerName));
            ms.Connect();
            string strQuery = "select * from Win32_PerfFormattedData_Counters_SMBServerShares";
            // Null or empty means no where clause. Any other text is inserted unchanged.
            if (!String.IsNullOrEmpty(filter))
                strQuery += " where " + filter;
            var q = new ObjectQuery(strQuery);
            using (var searcher = new ManagementObjectSearcher(ms, q))
            {
                // The default of 20 gives new TimeSpan(0, 20, 0), which is twenty minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var items = searcher.Get())
                    foreach (ManagementObject item in items)
                        result.Add(new Win32_PerfFormattedData_Counters_SMBServerShares(item));
            }
            // The ManagementObject instances inside the returned wrappers are not disposed here.
            return result;
        }
    }
}

#endregion
