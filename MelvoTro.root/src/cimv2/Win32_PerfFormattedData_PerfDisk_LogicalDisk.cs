/*
 * Wraps each logical-disk performance instance returned by WMI in an object with typed properties.
 * GetInstances connects to the root\cimv2 namespace of a chosen machine and runs a WQL select over
 * the formatted logical-disk class, adding an optional where clause. It wraps every returned
 * ManagementObject through the constructor. Each property then reads or writes the wrapped
 * object's property bag by name, so the wrapper keeps no data of its own apart from that one
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_PerfFormattedData_PerfDisk_LogicalDisk
    {
        /// <summary>
        /// Every typed property indexes into this object, so it must be non-null before any of them
        /// is touched. Assigning a different object redirects all properties at once.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The `as` cast gives null when the WMI value is null. It also gives null when the boxed
        /// value is not exactly a UInt64, so a type mismatch reads as null instead of throwing. The
        /// setter only changes the in-memory property on the wrapped object.
        /// </summary>
        public UInt64? AvgDiskBytesPerRead { get => ManagementObject["AvgDiskBytesPerRead"] as UInt64?; set => ManagementObject["AvgDiskBytesPerRead"] = value; }

        public UInt64? AvgDiskBytesPerTransfer { get => ManagementObject["AvgDiskBytesPerTransfer"] as UInt64?; set => ManagementObject["AvgDiskBytesPerTransfer"] = value; }

        public UInt64? AvgDiskBytesPerWrite { get => ManagementObject["AvgDiskBytesPerWrite"] as UInt64?; set => ManagementObject["AvgDiskBytesPerWrite"] = value; }

        public UInt64? AvgDiskQueueLength { get => ManagementObject["AvgDiskQueueLength"] as UInt64?; set => ManagementObject["AvgDiskQueueLength"] = value; }

        public UInt64? AvgDiskReadQueueLength { get => ManagementObject["AvgDiskReadQueueLength"] as UInt64?; set => ManagementObject["AvgDiskReadQueueLength"] = value; }

        public UInt32? AvgDisksecPerRead { get => ManagementObject["AvgDisksecPerRead"] as UInt32?; set => ManagementObject["AvgDisksecPerRead"] = value; }

        public UInt32? AvgDisksecPerTransfer { get => ManagementObject["AvgDisksecPerTransfer"] as UInt32?; set => ManagementObject["AvgDisksecPerTransfer"] = value; }

        public UInt32? AvgDisksecPerWrite { get => ManagementObject["AvgDisksecPerWrite"] as UInt32?; set => ManagementObject["AvgDisksecPerWrite"] = value; }

        public UInt64? AvgDiskWriteQueueLength { get => ManagementObject["AvgDiskWriteQueueLength"] as UInt64?; set => ManagementObject["AvgDiskWriteQueueLength"] = value; }

        public string Caption { get => ManagementObject["Caption"] as string; set => ManagementObject["Caption"] = value; }

        public UInt32? CurrentDiskQueueLength { get => ManagementObject["CurrentDiskQueueLength"] as UInt32?; set => ManagementObject["CurrentDiskQueueLength"] = value; }

        public string Description { get => ManagementObject["Description"] as string; set => ManagementObject["Description"] = value; }

        public UInt64? DiskBytesPersec { get => ManagementObject["DiskBytesPersec"] as UInt64?; set => ManagementObject["DiskBytesPersec"] = value; }

        public UInt64? DiskReadBytesPersec { get => ManagementObject["DiskReadBytesPersec"] as UInt64?; set => ManagementObject["DiskReadBytesPersec"] = value; }

        public UInt32? DiskReadsPersec { get => ManagementObject["DiskReadsPersec"] as UInt32?; set => ManagementObject["DiskReadsPersec"] = value; }

        public UInt32? DiskTransfersPersec { get => ManagementObject["DiskTransfersPersec"] as UInt32?; set => ManagementObject["DiskTransfersPersec"] = value; }

        public UInt64? DiskWriteBytesPersec { get => ManagementObject["DiskWriteBytesPersec"] as UInt64?; set => ManagementObject["DiskWriteBytesPersec"] = value; }

        public UInt32? DiskWritesPersec { get => ManagementObject["DiskWritesPersec"] as UInt32?; set => ManagementObject["DiskWritesPersec"] = value; }

        /// <summary>
        /// Free-space values exist for logical disks but not in the physical-disk wrapper.
        /// </summary>
        public UInt32? FreeMegabytes { get => ManagementObject["FreeMegabytes"] as UInt32?; set => ManagementObject["FreeMegabytes"] = value; }

        /// <summary>
        /// The provider has already computed the counters in this class from its own samples, so
        /// one query gives readable values. The Frequency_ and Timestamp_ properties are passed
        /// through unchanged.
        /// </summary>
        public UInt64? Frequency_Object { get => ManagementObject["Frequency_Object"] as UInt64?; set => ManagementObject["Frequency_Object"] = value; }

        public UInt64? Frequency_PerfTime { get => ManagementObject["Frequency_PerfTime"] as UInt64?; set => ManagementObject["Frequency_PerfTime"] = value; }

        public UInt64? Frequency_Sys100NS { get => ManagementObject["Frequency_Sys100NS"] as UInt64?; set => ManagementObject["Frequency_Sys100NS"] = value; }

        public string Name { get => ManagementObject["Name"] as string; set => ManagementObject["Name"] = value; }

        public UInt64? PercentDiskReadTime { get => ManagementObject["PercentDiskReadTime"] as UInt64?; set => ManagementObject["PercentDiskReadTime"] = value; }

        public UInt64? PercentDiskTime { get => ManagementObject["PercentDiskTime"] as UInt64?; set => ManagementObject["PercentDiskTime"] = value; }

        public UInt64? PercentDiskWriteTime { get => ManagementObject["PercentDiskWriteTime"] as UInt64?; set => ManagementObject["PercentDiskWriteTime"] = value; }

        public UInt32? PercentFreeSpace { get => ManagementObject["PercentFreeSpace"] as UInt32?; set => ManagementObject["PercentFreeSpace"] = value; }

        public UInt64? PercentIdleTime { get => ManagementObject["PercentIdleTime"] as UInt64?; set => ManagementObject["PercentIdleTime"] = value; }

        public UInt32? SplitIOPerSec { get => ManagementObject["SplitIOPerSec"] as UInt32?; set => ManagementObject["SplitIOPerSec"] = value; }

        public UInt64? Timestamp_Object { get => ManagementObject["Timestamp_Object"] as UInt64?; set => ManagementObject["Timestamp_Object"] = value; }

        public UInt64? Timestamp_PerfTime { get => ManagementObject["Timestamp_PerfTime"] as UInt64?; set => ManagementObject["Timestamp_PerfTime"] = value; }

        public UInt64? Timestamp_Sys100NS { get => ManagementObject["Timestamp_Sys100NS"] as UInt64?; set => ManagementObject["Timestamp_Sys100NS"] = value; }

        /// <summary>
        /// Returns a new list with one wrapper per matching instance, or an empty list when nothing
        /// matches. computerName "." means the local machine, and filter is a WQL condition without
        /// the word where.
        /// </summary>
        public static IList<Win32_PerfFormattedData_PerfDisk_LogicalDisk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_PerfFormattedData_PerfDisk_LogicalDisk> ObvilixCollection = new List<Win32_PerfFormattedData_PerfDisk_LogicalDisk>();

            var scope = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
            // Connecting here makes an unreachable host or namespace fail with an exception before
            // the query is even built.
            scope.Connect();
            string wql = "select * from Win32_PerfFormattedData_PerfDisk_LogicalDisk";
            // A null or empty filter leaves the query unfiltered. For example, filter "Name =
            // 'C:'" produces "select * from Win32_PerfFormattedData_PerfDisk_LogicalDisk where
            // Name = 'C:'".
            if (!string.IsNullOrEmpty(filter))
            {
                wql += " where " + filter;
            }
            var query = new ObjectQuery(wql);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // TimeSpan takes hours, minutes and seconds, so connectTimeout counts minutes: the
                // default 20 becomes a 20-minute timeout on the search.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    // Each item is wrapped as it is enumerated. The wrappers still reference these
                    // objects after the collection and the searcher have been disposed.
                    foreach (ManagementObject item in results)
                    {
                        ObvilixCollection.Add(new Win32_PerfFormattedData_PerfDisk_LogicalDisk(item));
                    }
                }
            }

            return (ObvilixCollection as IList<Win32_PerfFormattedData_PerfDisk_LogicalDisk>);
        }

        /// <summary>
        /// Stores the reference without copying or checking it. A null argument is accepted, but
        /// then every typed property throws on access.
        /// </summary>
        public Win32_PerfFormattedData_PerfDisk_LogicalDisk(ManagementObject obj)
		{
			this.ManagementObject = obj;
		}

    }
}
