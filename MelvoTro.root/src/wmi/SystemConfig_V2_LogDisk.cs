using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class SystemConfig_V2_LogDisk
    {
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Obtains or sets the value of the property named BytesPerSector.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> BytesPerSector
        {
            get { return ManagementObject["BytesPerSector"] as Nullable<UInt32>; }
            set { ManagementObject["BytesPerSector"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named DiskNumber.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> DiskNumber
        {
            get { return ManagementObject["DiskNumber"] as Nullable<UInt32>; }
            set { ManagementObject["DiskNumber"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named DriveLetterString.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Array Char.<br/>
        /// </summary>
        public Nullable<char>[] DriveLetterString
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["DriveLetterString"]); }
            set { ManagementObject["DriveLetterString"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named DriveType.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> DriveType
        {
            get { return ManagementObject["DriveType"] as Nullable<UInt32>; }
            set { ManagementObject["DriveType"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named FileSystem.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Array Char.<br/>
        /// </summary>
        public Nullable<char>[] FileSystem
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["FileSystem"]); }
            set { ManagementObject["FileSystem"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named Flags.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> Flags
        {
            get { return ManagementObject["Flags"] as Nullable<UInt32>; }
            set { ManagementObject["Flags"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named NumberOfFreeClusters.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable Int64.<br/>
        /// </summary>
        public Nullable<Int64> NumberOfFreeClusters
        {
            get { return ManagementObject["NumberOfFreeClusters"] as Nullable<Int64>; }
            set { ManagementObject["NumberOfFreeClusters"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named Pad1.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> Pad1
        {
            get { return ManagementObject["Pad1"] as Nullable<UInt32>; }
            set { ManagementObject["Pad1"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named Pad2.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> Pad2
        {
            get { return ManagementObject["Pad2"] as Nullable<UInt32>; }
            set { ManagementObject["Pad2"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named Pad3.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> Pad3
        {
            get { return ManagementObject["Pad3"] as Nullable<UInt32>; }
            set { ManagementObject["Pad3"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named PartitionNumber.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> PartitionNumber
        {
            get { return ManagementObject["PartitionNumber"] as Nullable<UInt32>; }
            set { ManagementObject["PartitionNumber"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named PartitionSize.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt64.<br/>
        /// </summary>
        public Nullable<UInt64> PartitionSize
        {
            get { return ManagementObject["PartitionSize"] as Nullable<UInt64>; }
            set { ManagementObject["PartitionSize"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named SectorsPerCluster.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> SectorsPerCluster
        {
            get { return ManagementObject["SectorsPerCluster"] as Nullable<UInt32>; }
            set { ManagementObject["SectorsPerCluster"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named Size.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> Size
        {
            get { return ManagementObject["Size"] as Nullable<UInt32>; }
            set { ManagementObject["Size"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named StartOffset.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt64.<br/>
        /// </summary>
        public Nullable<UInt64> StartOffset
        {
            get { return ManagementObject["StartOffset"] as Nullable<UInt64>; }
            set { ManagementObject["StartOffset"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named TotalNumberOfClusters.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable Int64.<br/>
        /// </summary>
        public Nullable<Int64> TotalNumberOfClusters
        {
            get { return ManagementObject["TotalNumberOfClusters"] as Nullable<Int64>; }
            set { ManagementObject["TotalNumberOfClusters"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named VolumeExt.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> VolumeExt
        {
            get { return ManagementObject["VolumeExt"] as Nullable<UInt32>; }
            set { ManagementObject["VolumeExt"] = value; }
        }
        /// <summary>
        /// Initializes a new instance of the SystemConfig_V2_LogDisk class.
        /// </summary>
        public SystemConfig_V2_LogDisk(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// This method enumerates instances of the class SystemConfig_V2_LogDisk.
        /// </summary>
        public static IList<SystemConfig_V2_LogDisk> GetInstances(string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            List<SystemConfig_V2_LogDisk> record_list = new List<SystemConfig_V2_LogDisk>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string query = "select * from SystemConfig_V2_LogDisk";
            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                record_list.Add(new SystemConfig_V2_LogDisk(obj));
            }
            return record_list;
        }
    }
}
