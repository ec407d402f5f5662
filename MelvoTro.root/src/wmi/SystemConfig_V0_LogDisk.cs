/*
 * Reads SystemConfig_V0_LogDisk rows from Root\WMI and exposes each value as a nullable property
 * backed directly by the wrapped ManagementObject. GetInstances builds the namespace path from
 * computerName, connects, and appends the caller's condition to a select-all query. It then wraps
 * each result in the order the searcher yields it. Getters re-read the indexer on every call, so
 * the next read on the same wrapper sees a value changed through a setter.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;



    public class SystemConfig_V0_LogDisk
    {
        public SystemConfig_V0_LogDisk(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Properties
        /// <summary>
        /// All properties read through this one reference at call time, so assigning a different
        /// object changes what every getter returns.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public uint? BytesPerSector
        {
            get { return ManagementObject["BytesPerSector"] as uint?; }
            set { ManagementObject["BytesPerSector"] = value; }
        }
        public uint? DiskNumber
        {
            get { return ManagementObject["DiskNumber"] as uint?; }
            set { ManagementObject["DiskNumber"] = value; }
        }
        public char?[] DriveLetterString
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["DriveLetterString"]); }
            set { ManagementObject["DriveLetterString"] = value; }
        }
        public uint? DriveType
        {
            get { return ManagementObject["DriveType"] as uint?; }
            set { ManagementObject["DriveType"] = value; }
        }
        public char?[] FileSystem
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["FileSystem"]); }
            set { ManagementObject["FileSystem"] = value; }
        }
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }
        /// <summary>
        /// Typed as long?, so the read succeeds only if the stored value is boxed exactly as long;
        /// a boxed ulong or uint comes back as null.
        /// </summary>
        public long? NumberOfFreeClusters
        {
            get { return ManagementObject["NumberOfFreeClusters"] as long?; }
            set { ManagementObject["NumberOfFreeClusters"] = value; }
        }
        public uint? Pad1
        {
            get { return ManagementObject["Pad1"] as uint?; }
            set { ManagementObject["Pad1"] = value; }
        }
        public uint? Pad2
        {
            get { return ManagementObject["Pad2"] as uint?; }
            set { ManagementObject["Pad2"] = value; }
        }
        public uint? PartitionNumber
        {
            get { return ManagementObject["PartitionNumber"] as uint?; }
            set { ManagementObject["PartitionNumber"] = value; }
        }
        /// <summary>
        /// Read as ulong?, unlike the long? cluster counts, so arithmetic combining them needs an
        /// explicit cast after both null checks.
        /// </summary>
        public ulong? PartitionSize
        {
            get { return ManagementObject["PartitionSize"] as ulong?; }
            set { ManagementObject["PartitionSize"] = value; }
        }
        public uint? SectorsPerCluster
        {
            get { return ManagementObject["SectorsPerCluster"] as uint?; }
            set { ManagementObject["SectorsPerCluster"] = value; }
        }
        public uint? Size
        {
            get { return ManagementObject["Size"] as uint?; }
            set { ManagementObject["Size"] = value; }
        }
        public ulong? StartOffset
        {
            get { return ManagementObject["StartOffset"] as ulong?; }
            set { ManagementObject["StartOffset"] = value; }
        }
        public long? TotalNumberOfClusters
        {
            get { return ManagementObject["TotalNumberOfClusters"] as long?; }
            set { ManagementObject["TotalNumberOfClusters"] = value; }
        }
        public uint? VolumeExt
        {
            get { return ManagementObject["VolumeExt"] as uint?; }
            set { ManagementObject["VolumeExt"] = value; }
        }
        #endregion
        public static IList<SystemConfig_V0_LogDisk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SystemConfig_V0_LogDisk> coll = new List<SystemConfig_V0_LogDisk>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");

            scope.Connect();

            string queryString = @"select * from SystemConfig_V0_LogDisk";
            // A non-empty filter is appended verbatim after " where ". For example, filter
            // "DiskNumber = 0" gives select * from SystemConfig_V0_LogDisk where DiskNumber = 0,
            // and null or "" leaves the query unfiltered.
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);

            ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);

            // TimeSpan(0, connectTimeout, 0) reads the argument as minutes, so the default 20
            // means a 20-minute limit. It is set after Connect, so it bounds the query, not the
            // connection.
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject queryObj in managementObjectSearcher.Get())
            {
                coll.Add(new SystemConfig_V0_LogDisk(queryObj));
            }
            // When no rows match, the method returns an empty list, not null.
            return coll;
        }
    }


}
