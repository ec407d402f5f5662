/*
 * Queries SystemConfig_V0_PhyDisk rows from Root\WMI and wraps each as an object whose properties
 * read and write named values on the underlying ManagementObject. GetInstances wraps the searcher
 * and its result collection in using blocks, so both are disposed once all rows are wrapped. The
 * ManagementObject instances stay referenced by the returned list. Text values pass through
 * CIM_VolatileStorage.ToNullableCharArray, and numbers through nullable casts.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;



    public class SystemConfig_V0_PhyDisk
    {
        public SystemConfig_V0_PhyDisk(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Properties
        public ManagementObject ManagementObject { get; set; }
        public char?[] BootDriveLetter
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["BootDriveLetter"]); }
            set { ManagementObject["BootDriveLetter"] = value; }
        }
        public uint? BytesPerSector
        {
            get { return ManagementObject["BytesPerSector"] as uint?; }
            set { ManagementObject["BytesPerSector"] = value; }
        }
        /// <summary>
        /// Read as ulong?, unlike the uint? values TracksPerCylinder and SectorsPerTrack, so it
        /// returns null if the stored value is boxed as uint.
        /// </summary>
        public ulong? Cylinders
        {
            get { return ManagementObject["Cylinders"] as ulong?; }
            set { ManagementObject["Cylinders"] = value; }
        }
        public uint? DiskNumber
        {
            get { return ManagementObject["DiskNumber"] as uint?; }
            set { ManagementObject["DiskNumber"] = value; }
        }
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }
        public char?[] Manufacturer
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["Manufacturer"]); }
            set { ManagementObject["Manufacturer"] = value; }
        }
        /// <summary>
        /// Read as byte?, so a value boxed as any wider integer type returns null instead of being
        /// narrowed.
        /// </summary>
        public byte? Pad
        {
            get { return ManagementObject["Pad"] as byte?; }
            set { ManagementObject["Pad"] = value; }
        }
        public uint? PartitionCount
        {
            get { return ManagementObject["PartitionCount"] as uint?; }
            set { ManagementObject["PartitionCount"] = value; }
        }
        public uint? SCSILun
        {
            get { return ManagementObject["SCSILun"] as uint?; }
            set { ManagementObject["SCSILun"] = value; }
        }
        public uint? SCSIPath
        {
            get { return ManagementObject["SCSIPath"] as uint?; }
            set { ManagementObject["SCSIPath"] = value; }
        }
        public uint? SCSIPort
        {
            get { return ManagementObject["SCSIPort"] as uint?; }
            set { ManagementObject["SCSIPort"] = value; }
        }
        public uint? SCSITarget
        {
            get { return ManagementObject["SCSITarget"] as uint?; }
            set { ManagementObject["SCSITarget"] = value; }
        }
        public uint? SectorsPerTrack
        {
            get { return ManagementObject["SectorsPerTrack"] as uint?; }
            set { ManagementObject["SectorsPerTrack"] = value; }
        }
        public char?[] Spare
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["Spare"]); }
            set { ManagementObject["Spare"] = value; }
        }
        public uint? TracksPerCylinder
        {
            get { return ManagementObject["TracksPerCylinder"] as uint?; }
            set { ManagementObject["TracksPerCylinder"] = value; }
        }
        /// <summary>
        /// Like Pad, this is read as byte?, so callers get null, not 0, when the value is absent or
        /// boxed as another type.
        /// </summary>
        public byte? WriteCacheEnabled
        {
            get { return ManagementObject["WriteCacheEnabled"] as byte?; }
            set { ManagementObject["WriteCacheEnabled"] = value; }
        }
        #endregion
        public static IList<SystemConfig_V0_PhyDisk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SystemConfig_V0_PhyDisk> coll = new List<SystemConfig_V0_PhyDisk>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");

            // Connect runs before the query is built, so an unreachable machine or namespace fails
            // here with no list returned.
            scope.Connect();

            string queryString = @"select * from SystemConfig_V0_PhyDisk";
            if (!string.IsNullOrEmpty(filter))
            {
                // filter must be a complete WQL condition; for example, "PartitionCount > 1" gives
                // select * from SystemConfig_V0_PhyDisk where PartitionCount > 1.
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);

            // The using block disposes the searcher when control leaves it, including when
            // enumeration throws.
            using (ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query))
            {
                // connectTimeout counts minutes: the default 20 becomes TimeSpan(0, 20, 0).
                managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Disposing the collection after the loop releases the enumeration, while each
                // ManagementObject already wrapped stays referenced by coll.
                using (ManagementObjectCollection results = managementObjectSearcher.Get())
                {
                    foreach (ManagementObject queryObj in results)
                    {
                        coll.Add(new SystemConfig_V0_PhyDisk(queryObj));
                    }
                }
            }
            return coll;
        }
    }


}
