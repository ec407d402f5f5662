using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Win32 Networked disk WMI class
    /// </summary>
    public class Win32_MappedLogicalDisk
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the device is readable, writable, executable, or supports logging.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public UInt32? Access
        {
            get { var v = ManagementObject["Access"]; return v == null ? (UInt32?)null : Convert.ToUInt32(v); }
            set { ManagementObject["Access"] = value; }
        }

        /// <summary>
        /// Gets or sets the availability and status of the device.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public UInt32? Availability
        {
            get { var v = ManagementObject["Availability"]; return v == null ? (UInt32?)null : Convert.ToUInt32(v); }
            set { ManagementObject["Availability"] = value; }
        }

        /// <summary>
        /// Gets or sets the block size, in bytes, of the logical disk. A logical disk is a storage device that shares a common drive letter. For logical disks, if your hard disk is partitioned, the block size is the size of those partitions
        /// Availability: Windows Vista, Windows Server 2008
        /// </summary>
        public UInt64? BlockSize
        {
            get { return ManagementObject["BlockSize"] as UInt64?; }
            set { ManagementObject["BlockSize"] = value; }
        }

        /// <summary>
        /// Gets or sets a short textual description (one-line string) of the object.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the logical disk can use file system compression. If true, the
        /// logical disk can store compressed files. A logical disk is one or more physical partitions that
        /// are combined for common access and that share a drive letter. The system assigns a drive letter
        /// (for example, "D:") to a logical disk that is accessible to a user. This does not necessarily
        /// represent a physical disk or partition, because on a computer with only one physical disk and no
        /// extra partitions, the entire disk appears as one logical disk.
        /// File system compression allows you to store compressed files and subdirectories on an NTFS file
        /// system partition. Compression and the other NTFS file system features are incompatible.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public Boolean? Compressed
        {
            get { return ManagementObject["Compressed"] as Boolean?; }
            set { ManagementObject["Compressed"] = value; }
        }

        /// <summary>
        /// Gets or sets a Win32 Configuration Manager error code.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public UInt32? ConfigManagerErrorCode
        {
            get { return ManagementObject["ConfigManagerErrorCode"] as UInt32?; }
            set { ManagementObject["ConfigManagerErrorCode"] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the driver for the logical disk
        /// device is using a private setting that is both not specified by the user
        /// and not one of the Cfgmgr32.h defined default settings.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public Boolean? ConfigManagerUserConfig
        {
            get { return ManagementObject["ConfigManagerUserConfig"] as Boolean?; }
            set { ManagementObject["ConfigManagerUserConfig"] = value; }
        }

        /// <summary>
        /// Gets or sets the name of the first concrete class, in the inheritance chain, used to create the object.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public string CreationClassName
        {
            get { return ManagementObject["CreationClassName"] as string; }
            set { ManagementObject["CreationClassName"] = value; }
        }

        /// <summary>
        /// Gets or sets a textual description of the object.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>
        /// Gets or sets a unique identifier of the logical disk such as drive D.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public string DeviceID
        {
            get { return ManagementObject["DeviceID"] as string; }
            set { ManagementObject["DeviceID"] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the error reported in the LastErrorCode property is now cleared.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public Boolean? ErrorCleared
        {
            get { return ManagementObject["ErrorCleared"] as Boolean?; }
            set { ManagementObject["ErrorCleared"] = value; }
        }

        /// <summary>
        /// Gets or sets more information about the error recorded in LastErrorCode, and information about any corrective actions that may be taken.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public string ErrorDescription
        {
            get { return ManagementObject["ErrorDescription"] as string; }
            set { ManagementObject["ErrorDescription"] = value; }
        }

        /// <summary>
        /// Gets or sets the free-form string supplying more information about the error recorded in the CIM_ManagedSystemElement.LastErrorCode property, and information on any corrective actions that may be taken.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public string ErrorMethodology
        {
            get { return ManagementObject["ErrorMethodology"] as string; }
            set { ManagementObject["ErrorMethodology"] = value; }
        }

        /// <summary>
        /// Gets or sets the file system type of the logical disk.
        /// Examples: NTFS, FAT, exFAT
        /// Availability: Windows Vista, Windows Server 2008
        /// </summary>
        public string FileSystem
        {
            get { return ManagementObject["FileSystem"] as string; }
            set { ManagementObject["FileSystem"] = value; }
        }

        /// <summary>
        /// Gets or sets the unused space, in bytes, on the logical disk.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public UInt64? FreeSpace
        {
            get { return ManagementObject["FreeSpace"] as UInt64?; }
            set { ManagementObject["FreeSpace"] = value; }
        }

        /// <summary>
        /// Gets or sets the date and time the object was installed. This property does not need a value to indicate that the object is installed.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public DateTime? InstallDate
        {
            get 
            { 
                if(ManagementObject["InstallDate"] != null)
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string); 

                return null;
            }
            set { ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        /// <summary>
        /// Gets or sets the last error code reported by the logical disk.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public UInt32? LastErrorCode
        {
            get { return ManagementObject["LastErrorCode"] as UInt32?; }
            set { ManagementObject["LastErrorCode"] = value; }
        }

        /// <summary>
        /// Gets or sets the maximum length, in characters, of a filename component supported by the specified filesystem. A filename component is that portion of a long name that precedes or follows a backslash. For example, if a file is named "a_very_long_file_name.dat", the filename component is "a_very_long_file_name.dat".
        /// Availability: Windows 2000 Professional
        /// </summary>
        public UInt32? MaximumComponentLength
        {
            get { return ManagementObject["MaximumComponentLength"] as UInt32?; }
            set { ManagementObject["MaximumComponentLength"] = value; }
        }

        /// <summary>
        /// Gets or sets the label by which the object is known. When subclassed, the property can be overridden to be a key property.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>
        /// Gets or sets the number of blocks in the logical disk. A block is the smallest addressable unit (in bytes) in the file system. On the FAT and NTFS file systems, this value is the number of clusters, not sectors, in the file system.
        /// Availability: Windows Vista, Windows Server 2008
        /// </summary>
        public UInt64? NumberOfBlocks
        {
            get { return ManagementObject["NumberOfBlocks"] as UInt64?; }
            set { ManagementObject["NumberOfBlocks"] = value; }
        }

        /// <summary>
        /// Gets or sets the Win32 Plug and Play device identifier of the logical device.
        /// Example: *PNP030b
        /// </summary>
        public string PNPDeviceID
        {
            get { return ManagementObject["PNPDeviceID"] as string; }
            set { ManagementObject["PNPDeviceID"] = value; }
        }

        /// <summary>
        /// Gets or sets a list of the power management functions that the logical device supports,
        /// as defined in the PowerManagementSupported property.
        /// Windows Server 2003 and Windows XP:  This definition does not match the
        /// current specification, which specifies this type as unsigned integer.
        /// Note Values listed as "Unknown" are not included in version 2 and later of the MOF file.
        /// </summary>
        public UInt32?[] PowerManagementCapabilities
        {
            get { return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]); }
            set { ManagementObject["PowerManagementCapabilities"] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the logical device can be power-managed
        /// (can be put into suspend mode, and so on).
        /// Availability: Windows 2000 Professional
        /// </summary>
        public Boolean? PowerManagementSupported
        {
            get { return ManagementObject["PowerManagementSupported"] as Boolean?; }
            set { ManagementObject["PowerManagementSupported"] = value; }
        }

        /// <summary>
        /// Gets or sets the provider name, for example the name of a networked drive, or the provider name of a redirected CD drive.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public string ProviderName
        {
            get { return ManagementObject["ProviderName"] as string; }
            set { ManagementObject["ProviderName"] = value; }
        }

        /// <summary>
        /// Gets or sets the purpose of the logical disk.
        /// Examples: CD-ROM Disk, NTFS Volume, Removable Disk, Local Fixed Disk, Network Connection
        /// Availability: Windows Vista, Windows Server 2008
        /// </summary>
        public string Purpose
        {
            get { return ManagementObject["Purpose"] as string; }
            set { ManagementObject["Purpose"] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the disk quotas are disabled on the logical disk.
        /// For example, NTFS can track disk utilization on a per-user basis. This property prevents newly added users to exceed an administrator-defined limit or allows them to exceed the limit if the value is TRUE.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public Boolean? QuotasDisabled
        {
            get { return ManagementObject["QuotasDisabled"] as Boolean?; }
            set { ManagementObject["QuotasDisabled"] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the disk quotas are still being calculated on the logical disk.
        /// For example, NTFS can track disk utilization on a per-user basis. This property is set to TRUE if the disk status is not complete.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public Boolean? QuotasIncomplete
        {
            get { return ManagementObject["QuotasIncomplete"] as Boolean?; }
            set { ManagementObject["QuotasIncomplete"] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the disk quotas are being updated on the logical disk.
        /// For example, NTFS can track disk utilization on a per-user basis.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public Boolean? QuotasRebuilding
        {
            get { return ManagementObject["QuotasRebuilding"] as Boolean?; }
            set { ManagementObject["QuotasRebuilding"] = value; }
        }

        /// <summary>
        /// Gets or sets the identifier used for device connections. If a SessionID has the same identifier value as a DeviceID, the object is a redirected device. Availability: Windows NT 4.0, Windows 2000 Professional
        /// </summary>
        public string SessionID
        {
            get { return ManagementObject["SessionID"] as string; }
            set { ManagementObject["SessionID"] = value; }
        }

        /// <summary>
        /// Gets or sets the total size, in bytes, of the logical disk.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public UInt64? Size
        {
            get { return ManagementObject["Size"] as UInt64?; }
            set { ManagementObject["Size"] = value; }
        }

        /// <summary>
        /// Gets or sets a string indicating the current status of the object. Various operational and non-operational statuses can be defined.
        /// Operational statuses:
        /// "OK"
        /// "Degraded"
        /// "Pred Fail" – An element, such as a SMART-enabled hard disk drive, may be functioning properly but predicting a failure in the near future.
        /// "Starting" "Stopping" "Service" – The element is being started or stopped. "Stressed" – The element is functioning, but needs attention. Examples of "Stressed" states are overload, overheated, and so on. "NonRecover" – The element is in a non-recoverable error state; repair is required.
        /// </summary>
        public string Status
        {
            get { return ManagementObject["Status"] as string; }
            set { ManagementObject["Status"] = value; }
        }

        /// <summary>
        /// Gets or sets a code representing the disk access state of the logical device if Status is "Error" or "Degraded". The access does not include CD-ROM or DVD-ROM inserted into the drive.
        /// </summary>
        public UInt32? StatusInfo
        {
            get { var v = ManagementObject["StatusInfo"]; return v == null ? (UInt32?)null : Convert.ToUInt32(v); }
            set { ManagementObject["StatusInfo"] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the device supports quotas.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public Boolean? SupportsDiskQuotas
        {
            get { return ManagementObject["SupportsDiskQuotas"] as Boolean?; }
            set { ManagementObject["SupportsDiskQuotas"] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the file system allows groups of files to be compressed in order to save space. This value is set to TRUE if the file system can support compressed individual files.
        /// For example, a directory that contains directories and documents can be compressed by using NTFS file compression. This information is important to users and system administrators as it allows them to determine how disk space has been allocated.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public Boolean? SupportsFileBasedCompression
        {
            get { return ManagementObject["SupportsFileBasedCompression"] as Boolean?; }
            set { ManagementObject["SupportsFileBasedCompression"] = value; }
        }

        /// <summary>
        /// Gets or sets the scoping computer's CreationClassName.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public string SystemCreationClassName
        {
            get { return ManagementObject["SystemCreationClassName"] as string; }
            set { ManagementObject["SystemCreationClassName"] = value; }
        }

        /// <summary>
        /// Gets or sets the scoping computer's Name.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public string SystemName
        {
            get { return ManagementObject["SystemName"] as string; }
            set { ManagementObject["SystemName"] = value; }
        }

        /// <summary>
        /// Gets or sets the label assigned to the logical disk.
        /// To set in Windows Server 2003 and Windows XP, use the label command. Limitation: 11 characters for FAT, 32 characters for NTFS.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public string VolumeName
        {
            get { return ManagementObject["VolumeName"] as string; }
            set { ManagementObject["VolumeName"] = value; }
        }

        /// <summary>
        /// Gets or sets a unique identification number assigned to the logical disk by the file system. To generate, run the label command. Limitation: 8 hexadecimal digits.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public string VolumeSerialNumber
        {
            get { return ManagementObject["VolumeSerialNumber"] as string; }
            set { ManagementObject["VolumeSerialNumber"] = value; }
        }

        public Win32_MappedLogicalDisk(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves all class instances.
        /// </summary>
        /// <param name="computerName">The name of the machine that the method will execute against. Default value is the local machine.</param>
        /// <param name="filter">Defines a filter to apply to the results, don't include 'where' word. Example: "DeviceId = ' C:\\ '"</param>
        /// <param name="connectTimeout">The time the query will wait before throwing an error (minutes). Default value is 20 minutes.</param>
        /// <returns>Returns an IList containing the results of the query</returns>
        public static IList<Win32_MappedLogicalDisk> GetInstances(string computerName = ".", string filter = "", Int32 connectTimeout = 20)
        {
            var collection = new List<Win32_MappedLogicalDisk>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            var queryBuilder = new StringBuilder("select * from Win32_MappedLogicalDisk");
            if(!String.IsNullOrEmpty(filter))
            {
                queryBuilder.Append(" where ")
                            .Append(filter);    
            }

         
            var query = new ObjectQuery(queryBuilder.ToString());
            
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
    
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject moReturn in results)
                    {
                        collection.Add(new Win32_MappedLogicalDisk(moReturn));
                    }
                }
            }

            return collection;
        }

        /// <summary>
        /// Invokes "SetPowerState" operation
        /// This method is obsolete. Use the Win32_PnPEntity.SetPowerState method instead.
        /// </summary>
        /// <returns>System.UInt32</returns>
        public UInt32? SetPowerState(UInt32? PowerState, string Time)
        {
            var methodParams = ManagementObject.GetMethodParameters("SetPowerState");

            methodParams["PowerState"] = PowerState;
            methodParams["Time"] = Time;

            var outParams = ManagementObject.InvokeMethod("SetPowerState", methodParams, null);
            return outParams["ReturnValue"] as UInt32?;
        }

        /// <summary>
        /// Invokes "Reset" operation
        /// This method is obsolete. Use the Win32_PnPEntity.Reset method instead.
        /// </summary>
        /// <returns>System.UInt32</returns>
        public UInt32? Reset()
        {
            var methodParams = ManagementObject.GetMethodParameters("Reset");

            var outParams = ManagementObject.InvokeMethod("Reset", methodParams, null);
            return outParams["ReturnValue"] as UInt32?;
        }
    }
}
