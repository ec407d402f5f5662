using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Win32 representation of a disk partition which results from partitioning a physical
    /// disk. A block size, a block assignment index, and so on, are also included.
    /// </summary>
    public class Win32_DiskPartition
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether the device is readable, writable, executable, or supports logging.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public UInt32? Access
        {
            get { return ManagementObject["Access"] as UInt32?; }
            set { ManagementObject["Access"] = value; }
        }

        /// <summary>
        /// Gets or sets a value that indicates the availability and status of the device.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public UInt32? Availability
        {
            get { return (UInt32?)(ManagementObject["Availability"] as UInt16?); }
            set { ManagementObject["Availability"] = value; }
        }

        /// <summary>
        /// Gets or sets the block size, in bytes, of the disk partition. A disk partition is
        /// a region on a disk. Partitioning a disk allows file systems to be isolated
        /// according to individual partition boundaries. If a disk is not partitioned, the block size is the size of a sector.
        /// Availability: Windows Vista, Windows Server 2008
        /// </summary>
        public UInt64? BlockSize
        {
            get { return ManagementObject["BlockSize"] as UInt64?; }
            set { ManagementObject["BlockSize"] = value; }
        }

        /// <summary>
        /// Gets or sets whether a partition is bootable. This should be set to TRUE if the partition is
        /// bootable.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public Boolean? Bootable
        {
            get { return ManagementObject["Bootable"] as Boolean?; }
            set { ManagementObject["Bootable"] = value; }
        }

        /// <summary>
        /// Gets or sets whether a partition is a boot partition. A partition is eligible to be a boot
        /// partition if the partition is (1) an NTFS partition and (2) associated with a disk that is currently
        /// being booted from. The value of BootPartition should be set to TRUE if the disk partition is
        /// a boot partition.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public Boolean? BootPartition
        {
            get { return ManagementObject["BootPartition"] as Boolean?; }
            set { ManagementObject["BootPartition"] = value; }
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
        /// Gets or sets the Win32 configuration-management error code.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public UInt32? ConfigManagerErrorCode
        {
            get { return ManagementObject["ConfigManagerErrorCode"] as UInt32?; }
            set { ManagementObject["ConfigManagerErrorCode"] = value; }
        }

        /// <summary>
        /// Gets or sets a value that specifies whether the dive driver for the disk partition device is
        /// using a private setting that is both not specified by the user and not one of the
        /// Cfgmgr32.h-defined default settings.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public Boolean? ConfigManagerUserConfig
        {
            get { return ManagementObject["ConfigManagerUserConfig"] as Boolean?; }
            set { ManagementObject["ConfigManagerUserConfig"] = value; }
        }

        /// <summary>
        /// Gets or sets the name of the first concrete class, in the inheritance chain, used to create the
        /// object.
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
        /// Gets or sets the physical disk partition's identifier.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public string DeviceID
        {
            get { return ManagementObject["DeviceID"] as string; }
            set { ManagementObject["DeviceID"] = value; }
        }

        /// <summary>
        /// Gets or sets the number of the disk on which the partition exists (zero-based).
        /// Availability: Windows 2000 Professional
        /// </summary>
        public UInt32? DiskIndex
        {
            get { return ManagementObject["DiskIndex"] as UInt32?; }
            set { ManagementObject["DiskIndex"] = value; }
        }

        /// <summary>
        /// Gets or sets a value that specifies whether an error reported in LastErrorCode is now cleared.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public Boolean? ErrorCleared
        {
            get { return ManagementObject["ErrorCleared"] as Boolean?; }
            set { ManagementObject["ErrorCleared"] = value; }
        }

        /// <summary>
        /// Gets or sets more information about the error recorded in the LastErrorCode property, and
        /// information about any corrective actions that may be taken.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public string ErrorDescription
        {
            get { return ManagementObject["ErrorDescription"] as string; }
            set { ManagementObject["ErrorDescription"] = value; }
        }

        /// <summary>
        /// Gets or sets a free-form string supplying more information about the error recorded in the
        /// CIM_ManagedSystemElement.LastErrorCode property, and information about any
        /// corrective actions that may be taken.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public string ErrorMethodology
        {
            get { return ManagementObject["ErrorMethodology"] as string; }
            set { ManagementObject["ErrorMethodology"] = value; }
        }

        /// <summary>
        /// Gets or sets the number of hidden sectors on the physical disk on which this partition
        /// resides. A sector is often referred to as a "cluster."
        /// Availability: Windows 2000 Professional
        /// </summary>
        public UInt32? HiddenSectors
        {
            get { return ManagementObject["HiddenSectors"] as UInt32?; }
            set { ManagementObject["HiddenSectors"] = value; }
        }

        /// <summary>
        /// Gets or sets the logical-block index of the partition. This property is specified as 0 if Access
        /// cannot be determined from the driver.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public UInt32? Index
        {
            get { return ManagementObject["Index"] as UInt32?; }
            set { ManagementObject["Index"] = value; }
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
        /// Gets or sets the last error code reported by the logical device.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public UInt32? LastErrorCode
        {
            get { return ManagementObject["LastErrorCode"] as UInt32?; }
            set { ManagementObject["LastErrorCode"] = value; }
        }

        /// <summary>
        /// Gets or sets the label by which the object is known. When subclassed, the property can be overridden to be a key property.
        /// Availability: Windows XP, Windows Server 2003
        /// </summary>
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>
        /// Gets or sets the number of blocks in a disk partition. A disk partition is a region on a disk. Partitioning a disk allows file systems to be isolated according to individual partition boundaries. This property is set to null if a disk is not partitioned.
        /// Availability: Windows Vista, Windows Server 2008
        /// </summary>
        public UInt64? NumberOfBlocks
        {
            get { return ManagementObject["NumberOfBlocks"] as UInt64?; }
            set { ManagementObject["NumberOfBlocks"] = value; }
        }

        /// <summary>
        /// Gets or sets the Win32 plug-and-play device identifier of the logical device. In Windows Vista and later, this property may be empty ("") for devices that do not have plug-and-play IDs.
        /// Example: Direct access storage device
        /// Availability: Windows 2000 Professional
        /// </summary>
        public string PNPDeviceID
        {
            get { return ManagementObject["PNPDeviceID"] as string; }
            set { ManagementObject["PNPDeviceID"] = value; }
        }

        /// <summary>
        /// Gets or sets a list of the power-management functions that the device supports, as defined
        /// in PowerManagementSupported. Values listed as "Unknown" are not included in version
        /// 2 and later of the MOF file.
        /// </summary>
        public UInt32?[] PowerManagementCapabilities
        {
            get
            {
                return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]);
            }
            set { ManagementObject["PowerManagementCapabilities"] = value; }
        }

        /// <summary>
        /// Gets or sets whether the device can be power-managed (can be put into suspend
        /// mode, and so on).
        /// Availability: Windows 2000 Professional
        /// </summary>
        public Boolean? PowerManagementSupported
        {
            get { return ManagementObject["PowerManagementSupported"] as Boolean?; }
            set { ManagementObject["PowerManagementSupported"] = value; }
        }

        /// <summary>
        /// Gets or sets whether the partition is primary. This should be TRUE if the partition is a primary partition.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public Boolean? PrimaryPartition
        {
            get { return ManagementObject["PrimaryPartition"] as Boolean?; }
            set { ManagementObject["PrimaryPartition"] = value; }
        }

        /// <summary>
        /// Gets or sets the purpose of a disk partition.
        /// Examples: System, Boot, Page File, Dump
        /// Availability: Windows Vista, Windows Server 2008
        /// </summary>
        public string Purpose
        {
            get { return ManagementObject["Purpose"] as string; }
            set { ManagementObject["Purpose"] = value; }
        }

        /// <summary>
        /// Gets or sets whether the partition could be rewritten. This should be set to TRUE if the
        /// partition could be rewritten.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public Boolean? RewritePartition
        {
            get { return ManagementObject["RewritePartition"] as Boolean?; }
            set { ManagementObject["RewritePartition"] = value; }
        }

        /// <summary>
        /// Gets or sets the size of the logical disk drive, in bytes. Value returned from the property should always be greater than zero and less than the maximum value of a 64-bit unsigned integer.
        /// It is not possible to express a size greater than 2^64.If the Size property exceeds the maximum unsigned 64-bit integer size, Size will report 2^64 – 1.Therefore, any calculated values, for example, when calculating free space by subtracting the Size of two CIM_LogicalDisk instances, the calculated value may be misrepresented.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public UInt64? Size
        {
            get { return ManagementObject["Size"] as UInt64?; }
            set { ManagementObject["Size"] = value; }
        }

        /// <summary>
        /// Gets or sets the starting offset of the partition, in bytes.
        /// Availability: Windows 2000 Professional
        /// </summary>
        public UInt64? StartingOffset
        {
            get { return ManagementObject["StartingOffset"] as UInt64?; }
            set { ManagementObject["StartingOffset"] = value; }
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
        /// Gets or sets the state of the logical device. If this property does not apply to the logical device, the value should be set to 1 ("Other").
        /// </summary>
        public UInt32? StatusInfo
        {
            get { return ManagementObject["StatusInfo"] as UInt32?; }
            set { ManagementObject["StatusInfo"] = value; }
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
        /// Gets or sets the partition type.
        /// For example, the type for MS-DOS primary partitions is "12-Bit FAT".
        /// Availability: Windows 2000 Professional
        /// </summary>
        public string Type
        {
            get { return ManagementObject["Type"] as string; }
            set { ManagementObject["Type"] = value; }
        }

        public Win32_DiskPartition(ManagementObject obj)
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
        public static IList<Win32_DiskPartition> GetInstances(string computerName = ".", string filter = "", Int32 connectTimeout = 20)
        {
            var collection = new List<Win32_DiskPartition>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            var queryBuilder = new StringBuilder("select * from Win32_DiskPartition");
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
                        collection.Add(new Win32_DiskPartition(moReturn));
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
