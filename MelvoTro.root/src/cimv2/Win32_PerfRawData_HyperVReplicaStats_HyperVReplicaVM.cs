using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using System.Linq;

namespace MelvoTro.root.cimv2
{
    public class Win32_PerfRawData_HyperVReplicaStats_HyperVReplicaVM
    {
        /// <summary>
        /// Backing object for every accessor; with it null, any get or set throws
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public UInt64? AverageReplicationLatency
        {
            // A value that is missing or boxed as a type other than UInt64 reads as null through
            // the as cast.
            get { return ManagementObject["AverageReplicationLatency"] as UInt64?; }
            set { ManagementObject["AverageReplicationLatency"] = value; }
        }
        public UInt64? AverageReplicationSize
        {
            get { return ManagementObject["AverageReplicationSize"] as UInt64?; }
            set { ManagementObject["AverageReplicationSize"] = value; }
        }
        public String Caption
        {
            get { return ManagementObject["Caption"] as String; }
            set { ManagementObject["Caption"] = value; }
        }
        public UInt64? CompressionEfficiency
        {
            get { return ManagementObject["CompressionEfficiency"] as UInt64?; }
            set { ManagementObject["CompressionEfficiency"] = value; }
        }
        public String Description
        {
            get { return ManagementObject["Description"] as String; }
            set { ManagementObject["Description"] = value; }
        }
        public UInt64? Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as UInt64?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        /// <summary>
        /// Returned unchanged; a caller turning two raw samples into a per-second rate divides the
        /// tick difference of Timestamp_PerfTime by this value to get elapsed seconds, for example
        /// 20,000,000 ticks at 10,000,000 per second is 2 seconds.
        /// </summary>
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
        public UInt64? LastReplicationSize
        {
            get { return ManagementObject["LastReplicationSize"] as UInt64?; }
            set { ManagementObject["LastReplicationSize"] = value; }
        }
        public String Name
        {
            get { return ManagementObject["Name"] as String; }
            set { ManagementObject["Name"] = value; }
        }
        public UInt64? NetworkBytesRecv
        {
            get { return ManagementObject["NetworkBytesRecv"] as UInt64?; }
            set { ManagementObject["NetworkBytesRecv"] = value; }
        }
        public UInt64? NetworkBytesSent
        {
            get { return ManagementObject["NetworkBytesSent"] as UInt64?; }
            set { ManagementObject["NetworkBytesSent"] = value; }
        }
        public uint? ReplicationCount
        {
            // Casts to uint?, unlike the 64-bit counters, so a value boxed as another integer type
            // reads as null.
            get { return ManagementObject["ReplicationCount"] as uint?; }
            set { ManagementObject["ReplicationCount"] = value; }
        }
        public UInt64? ReplicationLatency
        {
            get { return ManagementObject["ReplicationLatency"] as UInt64?; }
            set { ManagementObject["ReplicationLatency"] = value; }
        }
        public UInt64? ResynchronizedBytes
        {
            get { return ManagementObject["ResynchronizedBytes"] as UInt64?; }
            set { ManagementObject["ResynchronizedBytes"] = value; }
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

        /// <summary>
        /// Stores obj without validation; a null object only surfaces as an error on the first
        /// accessor call.
        /// </summary>
        public Win32_PerfRawData_HyperVReplicaStats_HyperVReplicaVM(ManagementObject obj) : base()
        { ManagementObject = obj; }
        /// <summary>
        /// Returns a new list per call; no matches give an empty list, and connection or query
        /// errors are thrown, not caught.
        /// </summary>
        public static IList<Win32_PerfRawData_HyperVReplicaStats_HyperVReplicaVM> GetInstances(
             string computerName = ".",
             string filter = "",
             int connectTimeout = 20)
        {
            List<Win32_PerfRawData_HyperVReplicaStats_HyperVReplicaVM> instances = new List<Win32_PerfRawData_HyperVReplicaStats_HyperVReplicaVM>();
            // The default "." gives \\.\root\cimv2, the local machine.
            ManagementScope managementScope = new ManagementScope(String.Format(@"\\{0}\root\cimv2", computerName));
            // Connecting first makes a bad host name or denied access fail here, before a query is
            // built.
            managementScope.Connect();

            string query = "select * from Win32_PerfRawData_HyperVReplicaStats_HyperVReplicaVM";

            if (!String.IsNullOrEmpty(filter))
            {
                // The filter is used verbatim as a WQL condition; "Name = 'vm1'" yields select *
                // from ... where Name = 'vm1'.
                query = query + " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(query);
            // The using blocks dispose the searcher and its result collection when the loop ends,
            // including when an exception leaves it early.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                // TimeSpan(0, connectTimeout, 0) reads the argument as minutes, so the default 20
                // sets a 20-minute search timeout.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject item in results)
                    {
                        instances.Add(new Win32_PerfRawData_HyperVReplicaStats_HyperVReplicaVM(item));
                    }
                }
            }
            return instances;
        }
    }
}
