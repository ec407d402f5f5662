namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    using System.ComponentModel.Design.Serialization;
    using System.Linq;

    // Summary:
    //     The Win32_DefragAnalysis WMI class describes a defragmentation operation.
    public class Win32_DefragAnalysis
    {
        // property.declaration from property.generic
        public System.Management.ManagementObject ManagementObject { get; set; }

        // property.declaration from property.uLong
        /// <summary>AverageFileSize indicates the average size, in bytes, of all of the file segments on a volume. A volume that has a high value for AverageFileSize is more likely to benefit from defragmentation than a volume with a low value.</summary>
        public System.Nullable<ulong> AverageFileSize
        {
            get
            {
                return ManagementObject["AverageFileSize"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["AverageFileSize"] = value;
            }
        }

        // property.declaration from property.double
        /// <summary>Average number of extents per file for non-MFT (master file table) fragmented files. A volume that has a high value for AverageFragmentsPerFile is more likely to benefit from consolidating file fragments.</summary>
        /// <remarks><para>The property value is either a System.Nullable `double` value or <c>null</c> if the propery value was not set.</para></remarks>
        public System.Nullable<double> AverageFragmentsPerFile
        {
            get
            {
                return ManagementObject["AverageFragmentsPerFile"] as System.Nullable<double>;
            }
            set
            {
                ManagementObject["AverageFragmentsPerFile"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>AverageFreeSpacePerExtent indicates the average number of bytes per extent of free space in a volume. A volume that has a low value for this property is more likely to benefit from defragmentation than a volume with a high value.</summary>
        public System.Nullable<ulong> AverageFreeSpacePerExtent
        {
            get
            {
                return ManagementObject["AverageFreeSpacePerExtent"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["AverageFreeSpacePerExtent"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>ClusterSize indicates the number of bytes per cluster on a volume. The value is in the Win32_LogicalDisk.BlockSize property.</summary>
        public System.Nullable<ulong> ClusterSize
        {
            get
            {
                return ManagementObject["ClusterSize"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["ClusterSize"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>ExcessFolderFragments indicates the number of file fragments that are currently used to store folder data. These additional folder data fragments can slow performance and should be consolidated if possible.</summary>
        public System.Nullable<ulong> ExcessFolderFragments
        {
            get
            {
                return ManagementObject["ExcessFolderFragments"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["ExcessFolderFragments"] = value;
            }
        }

        // property.declaration from property.uint
        /// <summary>FilePercentFragmentation is an estimate of the percentage of non-MFT (master file table) files that need defragmentation. This value is based on the number of fragmented files and user-specified exclusions on the volume.</summary>
        public System.Nullable<uint> FilePercentFragmentation
        {
            get
            {
                return ManagementObject["FilePercentFragmentation"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["FilePercentFragmentation"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>FragmentedFolders provides the number of folders on a volume that have file segments that are not contiguous and therefore need defragmentation.</summary>
        public System.Nullable<ulong> FragmentedFolders
        {
            get
            {
                return ManagementObject["FragmentedFolders"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["FragmentedFolders"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>FreeSpace indicates the total free space on a volume in bytes. The value is in the Win32_LogicalDisk.FreeSpace property.</summary>
        public System.Nullable<ulong> FreeSpace
        {
            get
            {
                return ManagementObject["FreeSpace"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["FreeSpace"] = value;
            }
        }

        // property.declaration from property.uint
        /// <summary>FreeSpacePercent is an estimate of the free space contained on a volume. The value is a percentage, where a higher remaining after the defragmentation operation.

        /// A low value for this property may indicate that a user would not be able to create a new files on the volume or defragment an inadequate amount of fragmented files or folders on the volume without additional disk space.

        /// </summary>
        /// <remarks><para>You should warn a user if a volume is low on free disk space and might not be able to be defragmented successfully.</para></remarks>
        public System.Nullable<uint> FreeSpacePercent
        {
            get
            {
                return ManagementObject["FreeSpacePercent"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["FreeSpacePercent"] = value;
            }
        }

        // property.declaration from property.uint
        /// <summary>FreeSpacePercentFragmentation is an estimate of the percentage of free space that needs defragmentation on a volume such as worst case.</summary>
        public System.Nullable<uint> FreeSpacePercentFragmentation
        {
            get
            {
                return ManagementObject["FreeSpacePercentFragmentation"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["FreeSpacePercentFragmentation"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>LargestFreeSpaceExtent estimates the largest contiguous free space on a volume. A volume is more likely to benefit from defragmentation if this value is low and the FreeSpace property is high.</summary>
        public System.Nullable<ulong> LargestFreeSpaceExtent
        {
            get
            {
                return ManagementObject["LargestFreeSpaceExtent"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["LargestFreeSpaceExtent"] = value;
            }
        }

        // property.declaration from property.uint
        /// <summary>MFTPercentInUse estimates the percentage of the total MFT (master file table) space that is actually in use to store data. A volume that has a low value for MFTPercentInUse may benefit from having the MFT consolidated.</summary>
        public System.Nullable<uint> MFTPercentInUse
        {
            get
            {
                return ManagementObject["MFTPercentInUse"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["MFTPercentInUse"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>MFTRecordCount indicates the number of file segments that are recorded in the MFT (master file table) of a volume.</summary>
        public System.Nullable<ulong> MFTRecordCount
        {
            get
            {
                return ManagementObject["MFTRecordCount"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["MFTRecordCount"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>PageFileSize indicates the size in bytes of the paging file on a volume. The value is 0xFFFFFFFF if there is no paging file on the volume.</summary>
        public System.Nullable<ulong> PageFileSize
        {
            get
            {
                return ManagementObject["PageFileSize"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["PageFileSize"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>TotalExcessFragments indicates the number of fragments in addition to the first fragment used for all files on a volume, including the paging file and folders. If the TotalExcessFragments property is 0xFFFFFFFF, this shows that the volume-based status value was 0xFFFFFFE1 (volume dirty) or 0xFFFFFFE3 (worst fragmentation; the free space contains many fragments). This value is calculated as the total number of fragments for all files on the volume minus the number of non-fragmented files (files composed of only a single fragment).</summary>
        public System.Nullable<ulong> TotalExcessFragments
        {
            get
            {
                return ManagementObject["TotalExcessFragments"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["TotalExcessFragments"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>TotalFiles indicates the number of files, including directories and user files, on a volume.</summary>
        public System.Nullable<ulong> TotalFiles
        {
            get
            {
                return ManagementObject["TotalFiles"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["TotalFiles"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>TotalFolders indicates the number of folders on a volume.</summary>
        public System.Nullable<ulong> TotalFolders
        {
            get
            {
                return ManagementObject["TotalFolders"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["TotalFolders"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>TotalFragmentedFiles indicates the number of files that have file segments that are not contiguous on a volume.</summary>
        public System.Nullable<ulong> TotalFragmentedFiles
        {
            get
            {
                return ManagementObject["TotalFragmentedFiles"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["TotalFragmentedFiles"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>TotalFreeSpaceExtents indicates the number of physical extents of free space on a volume. If the TotalFreeSpaceExtents property is 0xFFFFFFFF, this shows that the volume-based status value was 0xFFFFFFE1 (volume dirty) or 0xFFFFFFE3 (worst fragmentation; free space composed of many fragments).</summary>
        public System.Nullable<ulong> TotalFreeSpaceExtents
        {
            get
            {
                return ManagementObject["TotalFreeSpaceExtents"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["TotalFreeSpaceExtents"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>TotalMFTFragments indicates the number of file segments used to store the MFT (master file table) on an NTFS volume.</summary>
        public System.Nullable<ulong> TotalMFTFragments
        {
            get
            {
                return ManagementObject["TotalMFTFragments"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["TotalMFTFragments"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>TotalMFTSize indicates the amount of disk space, in bytes, that is currently used to store the MFT (master file table) of a volume.</summary>
        public System.Nullable<ulong> TotalMFTSize
        {
            get
            {
                return ManagementObject["TotalMFTSize"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["TotalMFTSize"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>TotalPageFileFragments indicates the number of file segments in the paging file on the volume. The value is 0xFFFFFFFF if there is no paging file on the volume.</summary>
        public System.Nullable<ulong> TotalPageFileFragments
        {
            get
            {
                return ManagementObject["TotalPageFileFragments"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["TotalPageFileFragments"] = value;
            }
        }

        // property.declaration from property.uint
        /// <summary>TotalPercentFragmentation indicates an estimate of how fragmented a volume is based on the number of fragmented files on the volume. For this reason, do not use this property alone to decide if a volume needs defragmentation.</summary>
        public System.Nullable<uint> TotalPercentFragmentation
        {
            get
            {
                return ManagementObject["TotalPercentFragmentation"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["TotalPercentFragmentation"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>TotalUnmovableFiles indicates the number of files that are temporarily unable to be moved because they are in use.</summary>
        public System.Nullable<ulong> TotalUnmovableFiles
        {
            get
            {
                return ManagementObject["TotalUnmovableFiles"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["TotalUnmovableFiles"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>UsedSpace refers to the total used space on a volume in bytes. The value is in the Win32_LogicalDisk.Size property.</summary>
        public System.Nullable<ulong> UsedSpace
        {
            get
            {
                return ManagementObject["UsedSpace"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["UsedSpace"] = value;
            }
        }

        // property.declaration from property.string
        /// <summary>VolumeName indicates the name of the volume, such as C:.</summary>
        public string VolumeName
        {
            get
            {
                return ManagementObject["VolumeName"] as string;
            }
            set
            {
                ManagementObject["VolumeName"] = value;
            }
        }

        // property.declaration from property.uLong
        /// <summary>The property value is either a System.Nullable `ulong` value or <c>null</c> if the propery value was not set.</summary>
        /// <remarks><para>VolumeSize indicates the total size, in bytes, of a volume. The value is in the Win32_LogicalDisk.Size property.</para></remarks>
        public System.Nullable<ulong> VolumeSize
        {
            get
            {
                return ManagementObject["VolumeSize"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["VolumeSize"] = value;
            }
        }

        // Constructor.declaration
        public Win32_DefragAnalysis(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Enumerates all the instances of the WMI class.declaration
        public static IList<Win32_DefragAnalysis> GetInstances( string computerName  = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_DefragAnalysis>();

            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();

            var queryString = @"select * from Win32_DefragAnalysis";
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var queryObject = new ObjectQuery(queryString);

            using (var searcher = new ManagementObjectSearcher(managementScope, queryObject))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject obj in results)
                    {
                        instances.Add(new Win32_DefragAnalysis(obj));
                    }
                }
            }

            return instances;
        }
    }
}
