using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// 
    ///                 <p style='color:red;margin-bottom:0;'><b><u>Updated:</u></b></p><dl style='margin-top:0;color:red;'><dt>03/01/2003</dt><dd>Marking
    ///                 the qualifiers for the <b>CreationClassName</b> and
    ///                 <b>SystemCreationClassName</b> properties
    ///                 as Override("CreationClassName") and
    ///                 Override("SystemCreationClassName"). These properties have been marked
    ///                 Key in the CIM_LogicalDevice and
    ///                 CIM_System superclasses, respectively. The Override qualifier in
    ///                 these properties supersedes the <b>Key</b> qualifier of the parent
    ///                 class.</dd>
    ///                 <dt>03/01/2003</dt>
    ///                 <dd>Marking the <b>VolumeSerialNumber</b> property as Deprecated.
    ///                 This property has been replaced by the real serial number that
    ///                 <b>CIM_CDROMDrive</b> objects return in their <b>SerialNumber</b>
    ///                 properties.</dd>
    ///                 <dt>09/29/2004</dt>
    ///                 <dd>This class is subclassed from <b str='s'>Win32_LogicalDevice</b>.
    ///                 This is a change from the <b>Win32_LogicalDevice</b> superclass. </dd></dl><p Style='color:red;margin-bottom:0;'><b><u>Deprecated:</u></b></p><dl
    ///                 Style='margin-top:0;color:red;'><dt>03/01/2003</dt>
    ///                 <dd>All properties of <b>Win32_CDROMDrive</b>
    ///                 objects have been deprecated. The real instrumentation for this class has
    ///                 been overhauled for Microsoft Windows Server 2003. This class in Windows
    ///                 Server 2003 is now derived from the <b>CIM_CDROMDrive</b> base class.
    ///                 Referecing the <b>CIM_CDROMDrive</b> class provides a strongly-typed class
    ///                 that supports the real instrumentation.</dd>
    ///                 <dt>09/29/2004</dt>
    ///                 <dd>In Microsoft Windows Server 2003 and later, this class is hosted
    ///                 at the root\cimv2 namespace and defined in the root\cimv2\cimv2.mof
    ///                 file. In previous versions of Windows, the class is hosted at the
    ///                 root\cimv2\security namespace and is not defined.</dd></dl><p
    ///                 Style='color:red;margin-bottom:0;'><b><u>To be deprecated:</u></b></p><dl
    ///                 Style='margin-top:0;color:red;'><dt>03/01/2003</dt>
    ///                 <dd>There are no future deprecations planned for the
    ///                 <b>Win32_CDROMDrive</b>.</dd></dl>
    ///                 
    ///                 
    ///                     
    ///                         Description
    ///                         
    ///                     
    /// 
    ///                     
    ///                         Win32_CDROMDrive represents the capabilities and management capacity of
    ///                         a CD-ROM, or digital video disc read-only memory (DVD-ROM).
    ///                     
    /// 
    ///                 
    ///                 
    ///                     
    ///                         Examples
    ///                         
    ///                     
    /// 
    ///                     
    ///                         General
    ///                         
    ///                             
    ///                                 This example requests all instances and properties of
    ///                                 the Win32_CDROMDrive class.
    ///                                 
    ///                                     <font style='background-color:LightGray;'>SELECT
    ///                                     * FROM Win32_CDROMDrive</font>
    ///                                 
    ///                             
    ///                         
    ///                         Return CD-ROM Capabilities
    ///                         
    ///                             
    ///                                 This example requests the
    ///                                 <b>Availability</b>, <b str="s">Capabilities</b>,
    ///                                 <b str="s1">CapabilityDescriptions</b>, and
    ///                                 <b str="s2">DefaultBlockSize</b> properties, identified
    ///                                 by Win32_CDROMDrive.
    ///                                 
    ///                                     <font style='background-color:LightGray;'>SELECT
    ///                                     <b>Availability</b>, <b str="s">Capabilities</b>,
    ///                                     <b str="s1">CapabilityDescriptions</b>, <b
    ///                                     str="s2">DefaultBlockSize</b> FROM
    ///                                     Win32_CDROMDrive</font>
    ///                                 
    ///                             
    ///                         
    ///                         Get the Drive Letter of a CD-ROM Drive
    ///                         
    ///                             
    ///                                 This example requests the
    ///                                 <b>Drive</b> property identified by
    ///                                 Win32_CDROMDrive.
    ///                                 
    ///                                     <font style='background-color:LightGray;'>SELECT
    ///                                     <b>Drive</b> FROM Win32_CDROMDrive </font>
    ///                                 
    ///                             
    ///                             Example Output
    ///                             
    ///                                 <b>Drive</b> --&gt; E: <br></br> Note that only the CD-ROM drive letter 
    ///                                 is returned. This example
    ///                                 returns the drive letters of any CD-ROM drives, writable or not.
    ///                                 Floppy drives, RAM disks, or self-removable
    ///                                 memory devices are omitted.
    ///                             
    ///                         
    ///                         Determine the Read Capabilities of
    ///                         All CD-ROM Drives and Status
    ///                         
    ///                             
    ///                                 This example requests the 
    ///                                 <b>Description</b>, <b str="s">Id</b>, and
    ///                                 <b str="s1">MediaLoaded</b> properties,
    ///                                 identified by Win32_CDROMDrive, that aid in identifying the
    ///                                 capabilities and status of all CD-ROM drives. <b>Drive</b>
    ///                                 tells you which drive is being described, and
    ///                                 <b str="s2">Capabilities</b> requests that all the
    ///                                 features are returned.
    ///                                 
    ///                                     <font style='background-color:LightGray;'>SELECT
    ///                                     <b>Description</b>, <b
    ///                                     str="s">Id</b>, <b
    ///                                     str="s1">MediaLoaded</b> FROM
    ///                                     Win32_CDROMDrive</font>
    ///                                 
    ///                             
    ///                         
    ///                         Get the Drive Letter, File System,
    ///                         Name and Bit-Wise Volume Serial Number 
    ///                         and Caption
    ///                         
    ///                             
    ///                                 This example gets the <b>Drive</b>, <b
    ///                                 str="s">FileSystem</b>, <b str="s1">Name</b>,
    ///                                 <b str="s2">VolumeName</b>, and <b
    ///                                 str="s3">VolumeSerialNumber</b> identified by any
    ///                                 CD-ROM drives in the system. <b>Drive</b> contains the
    ///                                 drive letter and should appear as "E:". <b
    ///                                 str="s">FileSystem</b> contains the file system type name
    ///                                 and will be either "ISO 9660" (Level 1, 2 or 3) or
    ///                                 "ISO 9660 and JOLIET."
    ///                                 
    ///                                     <b>Key Properties</b>
    ///                                 
    ///                                     <font
    ///                                     style='background-color:LightGray;'>Query: SELECT
    ///                                     <b>Drive, FileSystem, Name,</b></font>
    ///                                 
    ///                                     <font
    ///                                     style='background-color:LightGray;'><b>VolumeName,</b></font>
    ///                                 
    ///                                     <font
    ///                                     style='background-color:LightGray;'><b>VolumeSerialNumber</b></font>
    ///                                 
    ///                                     <font
    ///                                     style='background-color:LightGray;'>FROM
    ///                                     Win32_CDROMDrive.</font>
    ///                                 
    ///                             
    ///                             Example Output
    ///                             
    ///                                 <b>Drive</b> --&gt; E: <br></br> <b str="s">FileSystem</b>
    ///                                 --&gt; ISO 9660 and JOLIET <br></br> <b
    ///                                 str="s1">Name</b> --&gt; OfficeXP1.0 book2 <br></br>
    ///                                 <b>VolumeName</b> --&gt; OfficeXP1.0 book2 <br></br>
    ///                                 <b>VolumeSerialNumber</b> --&gt; B083F21D
    ///                             
    ///                         
    ///                         
    ///                             
    ///                                 Note: <b>Win32_CDROMDrive</b> objects do not
    ///                                 expose the real hexadecimal volume serial number that
    ///                                 <b>Win32_LogicalDisk</b> objects return. Windows generates this
    ///                                 number automatically. Because volume serial numbers are
    ///                                 not portable across platforms, they do not appear in the
    ///                                 new strongly-typed <b>CIM_CDROMDrive</b> class.
    ///                             
    ///                         
    ///                     
    /// 
    ///                 
    /// </summary>
    public class Win32_CDROMDrive
    {
        /// <summary>
        /// Constructor for the supplied <see cref="System.Management.ManagementObject"/>.
        /// </summary>
        /// <param name="obj">The <see cref="System.Management.ManagementObject"/> object.</param>
        
        public Win32_CDROMDrive(ManagementObject obj) 
        {
            ManagementObject = obj;
        }
        
        /// <summary> 
        /// The underlying System.Management.ManagementObject.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// 
        ///                         Availability and status of the device.
        ///                         
        ///                         
        ///                             
        ///                                 Value
        ///                                 Meaning
        ///                             
        /// 
        ///                             
        ///                                 1
        ///                                 Other
        ///                             
        /// 
        ///                             
        ///                                 2
        ///                                 Unknown
        ///                             
        /// 
        ///                             
        ///                                 3
        ///                                 Running or full power
        ///                             
        /// 
        ///                             
        ///                                 4
        ///                                 Warning
        ///                             
        /// 
        ///                             
        ///                                 5
        ///                                 In test
        ///                             
        /// 
        ///                             
        ///                                 6
        ///                                 Not applicable
        ///                             
        /// 
        ///                             
        ///                                 7
        ///                                 Power off
        ///                             
        /// 
        ///                             
        ///                                 8
        ///                                 Off line
        ///                             
        /// 
        ///                             
        ///                                 9
        ///                                 Off duty
        ///                             
        /// 
        ///                             
        ///                                 10
        ///                                 Degraded
        ///                             
        /// 
        ///                             
        ///                                 11
        ///                                 Not installed
        ///                             
        /// 
        ///                             
        ///                                 12
        ///                                 Install error
        ///                             
        /// 
        ///                             
        ///                                 13
        ///                                 Power save - unknown
        ///                             
        /// 
        ///                             
        ///                                 14
        ///                                 Power save - low power mode
        ///                             
        /// 
        ///                             
        ///                                 15
        ///                                 Power save - standby
        ///                             
        /// 
        ///                             
        ///                                 16
        ///                                 Power cycle
        ///                             
        /// 
        ///                             
        ///                                 17
        ///                                 Power warning
        ///                             
        /// 
        ///                         
        ///                     
        /// </summary>
        
        public System.Nullable<uint> Availability
        {
            get
            {
                if((ManagementObject["Availability"] == null))
                {
                    return null;
                }
                return Convert.ToUInt32(ManagementObject["Availability"]);
            }
            set
            {
                ManagementObject["Availability"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Capabilities of the logical device.
        ///                         For example, a <b>Capabilities</b> value
        ///                         of {1} indicates that this drive is "Other," as defined in the
        ///                         <b>CapabilityDescriptions</b> property. This property only pertains to
        ///                         removable media; later versions of this model may move it to the
        ///                         drive.
        ///                         
        ///                             
        ///                                 Values
        ///                                 Description
        ///                             
        /// 
        ///                             
        ///                                 0
        ///                                 Unknown
        ///                             
        /// 
        ///                             
        ///                                 1
        ///                                 Other
        ///                             
        /// 
        ///                             
        ///                                 2
        ///                                 Sequential access
        ///                             
        /// 
        ///                             
        ///                                 3
        ///                                 Random access
        ///                             
        /// 
        ///                             
        ///                                 4
        ///                                 Supports writing
        ///                             
        /// 
        ///                             
        ///                                 5
        ///                                 Encryption
        ///                             
        /// 
        ///                             
        ///                                 6
        ///                                 Compression
        ///                             
        /// 
        ///                             
        ///                                 7
        ///                                 Supports removable media
        ///                             
        /// 
        ///                             
        ///                                 8
        ///                                 Manual cleaning
        ///                             
        /// 
        ///                             
        ///                                 9
        ///                                 Automatic cleaning
        ///                             
        /// 
        ///                             
        ///                                  10
        ///                                 SMART Notification
        ///                             
        /// 
        ///                             
        ///                                  11
        ///                                 Supports dual-sided media
        ///                             
        /// 
        ///                             
        ///                                  12
        ///                                 Predismount eject not required
        ///                             
        /// 
        ///                         
        ///                     
        /// </summary>
        
        public System.Nullable<uint>[] Capabilities
        {
            get
            {
                return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["Capabilities"]);
            }
            set
            {
                ManagementObject["Capabilities"] = value;
            }
        }
        
        /// <summary>
        /// Array entries of this property correspond to the entries in 
        ///                         the <b>Capabilities</b> array property. An example for
        ///                         <b>Capabilities</b> of {7,10} would be of "Removable Media"
        ///                         and "Error Detection".
        /// </summary>
        
        public string[] CapabilityDescriptions
        {
            get
            {
                return (ManagementObject["CapabilityDescriptions"] as string[]);
            }
            set
            {
                ManagementObject["CapabilityDescriptions"] = value;
            }
        }
        
        /// <summary>
        /// Short description of the object--a one-line 
        ///                         string.
        /// </summary>
        
        public string Caption
        {
            get
            {
                return (ManagementObject["Caption"] as string);
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Method by which data is compressed on the tape. When the compression
        ///                         method is unknown, the value is "Unknown". If no compression is being
        ///                         used, the value is "None". If a compression algorithm other than LZ1
        ///                         is specified, or if additional information about the compression
        ///                         method is available, the value is "Other"; one or more current values
        ///                         are listed in the <b>CompressionMethodDescription</b> array property.
        ///                         Later versions of this model may change this property to an array,
        ///                         and list all compression algorithms currently in use.
        ///                         
        ///                             
        ///                                 Values
        ///                             
        /// 
        ///                             
        ///                                 None
        ///                             
        /// 
        ///                             
        ///                                 LZ1
        ///                             
        /// 
        ///                             
        ///                                 Other
        ///                             
        /// 
        ///                             
        ///                                 Unknown
        ///                             
        /// 
        ///                         
        ///                     
        /// </summary>
        
        public string CompressionMethod
        {
            get
            {
                return (ManagementObject["CompressionMethod"] as string);
            }
            set
            {
                ManagementObject["CompressionMethod"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         DEVMGR_ERROR_CODES
        ///                     
        /// </summary>
        
        public System.Nullable<uint> ConfigManagerErrorCode
        {
            get
            {
                return (ManagementObject["ConfigManagerErrorCode"] as System.Nullable<uint>);
            }
            set
            {
                ManagementObject["ConfigManagerErrorCode"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         If <b>True</b>, the device is using a user-defined
        ///                         configuration.
        ///                     
        /// </summary>
        
        public System.Nullable<bool> ConfigManagerUserConfig
        {
            get
            {
                return (ManagementObject["ConfigManagerUserConfig"] as System.Nullable<bool>);
            }
            set
            {
                ManagementObject["ConfigManagerUserConfig"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         <b>CreationClassName</b> indicates the name of the class or
        ///                         the subclass used in the creation of an instance. When used with the
        ///                         other <b>_CreationClassName</b> properties, this property allows all
        ///                         instances of this class and its subclasses to be uniquely identified.
        ///                     
        /// </summary>
        
        public string CreationClassName
        {
            get
            {
                return (ManagementObject["CreationClassName"] as string);
            }
            set
            {
                ManagementObject["CreationClassName"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Default block size, in bytes. If variable block size is
        ///                         used, this value is the optimal block or record size.
        ///                     
        /// </summary>
        
        public System.Nullable<ulong> DefaultBlockSize
        {
            get
            {
                return (ManagementObject["DefaultBlockSize"] as System.Nullable<ulong>);
            }
            set
            {
                ManagementObject["DefaultBlockSize"] = value;
            }
        }
        
        /// <summary>
        /// Description of the object.
        /// </summary>
        
        public string Description
        {
            get
            {
                return (ManagementObject["Description"] as string);
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Device ID of the tape drive. If the device is installed but the
        ///                         tape is not inserted, the value of this property is NULL. If a
        ///                         tape is inserted, this value is assigned with a suffix appended to
        ///                         the <b>DeviceID</b> of the tape drive. The suffix can be
        ///                         defined by the hardware vendor or the device driver. The suffix is
        ///                         often a numeral between 0 and 15. This suffix serves as the
        ///                         reference to the actual logical device. If this drive has the
        ///                         capability to accept multiple tapes, each
        ///                         inserted tape has a unique suffix value appended to the
        ///                         <b>DeviceID</b>.
        /// </summary>
        
        public string DeviceID
        {
            get
            {
                return (ManagementObject["DeviceID"] as string);
            }
            set
            {
                ManagementObject["DeviceID"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Letter used to identify drive for the volume--for
        ///                         example, D:.
        ///                     
        /// </summary>
        
        public string Drive
        {
            get
            {
                return (ManagementObject["Drive"] as string);
            }
            set
            {
                ManagementObject["Drive"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         If <b>True</b>, the drive integrity was checked.
        ///                     
        /// </summary>
        
        public System.Nullable<bool> DriveIntegrity
        {
            get
            {
                return (ManagementObject["DriveIntegrity"] as System.Nullable<bool>);
            }
            set
            {
                ManagementObject["DriveIntegrity"] = value;
            }
        }
        
        /// <summary>
        /// If <B>True</B>, the error reported in <B>LastErrorCode</B> is now
        ///                     cleared.
        ///                 
        /// </summary>
        
        public System.Nullable<bool> ErrorCleared
        {
            get
            {
                return (ManagementObject["ErrorCleared"] as System.Nullable<bool>);
            }
            set
            {
                ManagementObject["ErrorCleared"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         More information about the error recorded in 
        ///                         LastErrorCode.
        ///                     
        /// </summary>
        
        public string ErrorDescription
        {
            get
            {
                return (ManagementObject["ErrorDescription"] as string);
            }
            set
            {
                ManagementObject["ErrorDescription"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Free-form string supplying more information about 
        ///                         the error recorded in <b>LastErrorCode</b>, and information about
        ///                         any corrective actions that may be taken.
        ///                         If <b>ErrorCleared</b> is TRUE, the associated error should be
        ///                         cleared and/or fixed. The format of the methodology string
        ///                         usually follows an "if <i>problem</i> occurs, try x 
        ///                         to fix it, or y to clear the indication" model. For example,
        ///                         "If <i>Out of Memory</i> occurs, close any unneeded
        ///                         applications or processes to make more memory available. Add
        ///                         more physical RAM for a permanent fix."
        ///                     
        /// </summary>
        
        public string ErrorMethodology
        {
            get
            {
                return (ManagementObject["ErrorMethodology"] as string);
            }
            set
            {
                ManagementObject["ErrorMethodology"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Flags that describe the file system capabilities on
        ///                         the drive. The possible (additive) values are:
        ///                         
        ///                             
        ///                                 
        ///                                     Bit Value
        ///                                 
        /// 
        ///                                 
        ///                                     File System Flag
        ///                                 
        /// 
        ///                                 
        ///                                     Meaning
        ///                                 
        /// 
        ///                             
        /// 
        ///                             
        ///                                 
        ///                                     0
        ///                                 
        /// 
        ///                                 
        ///                                     FS_CASE_SENSITIVE
        ///                                 
        /// 
        ///                                 
        ///                                     The file system supports case-sensitive file
        ///                                     names.
        ///                                 
        /// 
        ///                             
        /// 
        ///                             
        ///                                 
        ///                                     1
        ///                                 
        /// 
        ///                                 
        ///                                     FS_CASE_IS_PRESERVED
        ///                                 
        /// 
        ///                                 
        ///                                     The file system preserves the case of file
        ///                                     names when it places a name on disk.
        ///                                 
        /// 
        ///                             
        /// 
        ///                             
        ///                                 
        ///                                     2
        ///                                 
        /// 
        ///                                 
        ///                                     FS_UNICODE_STORED_ON_DISK
        ///                                 
        /// 
        ///                                 
        ///                                     The file system supports Unicode in file names as
        ///                                     they appear on disk.
        ///                                 
        /// 
        ///                             
        /// 
        ///                             
        ///                                 
        ///                                     3
        ///                                 
        /// 
        ///                                 
        ///                                     FS_PERSISTENT_ACLS
        ///                                 
        /// 
        ///                                 
        ///                                     The file system preserves and enforces ACLs. For
        ///                                     example, NTFS preserves and enforces ACLs, and
        ///                                     FAT does not.
        ///                                 
        /// 
        ///                             
        /// 
        ///                             
        ///                                 
        ///                                     4
        ///                                 
        /// 
        ///                                 
        ///                                     FS_FILE_COMPRESSION
        ///                                 
        /// 
        ///                                 
        ///                                     The file system supports file-based
        ///                                     compression.
        ///                                 
        /// 
        ///                             
        /// 
        ///                             
        ///                                 
        ///                                     5
        ///                                 
        /// 
        ///                                 
        ///                                     FS_VOL_QUOTAS
        ///                                 
        /// 
        ///                                 
        ///                                     The file system supports disk quotas.
        ///                                 
        /// 
        ///                             
        /// 
        ///                             
        ///                                 
        ///                                     14
        ///                                 
        /// 
        ///                                 
        ///                                     FILE_SUPPORTS_REPARSE_POINTS
        ///                                 
        /// 
        ///                                 
        ///                                     The file system supports reparse points.
        ///                                 
        /// 
        ///                             
        /// 
        ///                             
        ///                                 
        ///                                     15
        ///                                 
        /// 
        ///                                 
        ///                                     FILE_SUPPORTS_REMOTE_STORAGE
        ///                                 
        /// 
        ///                                 
        ///                                     The file system supports remote storage.
        ///                                 
        /// 
        ///                             
        /// 
        ///                             
        ///                                 
        ///                                     17
        ///                                 
        /// 
        ///                                 
        ///                                     FILE_SUPPORTS_LONG_NAMES
        ///                                 
        /// 
        ///                                 
        ///                                     The file system supports long names.
        ///                                 
        /// 
        ///                             
        /// 
        ///                             
        ///                                 
        ///                                     18
        ///                                 
        /// 
        ///                                 
        ///                                     FILE_VOLUME_QUOTAS
        ///                                 
        /// 
        ///                                 
        ///                                     The file system supports disk quotas.
        ///                                 
        /// 
        ///                             
        /// 
        ///                             
        ///                                 
        ///                                     19
        ///                                 
        /// 
        ///                                 
        ///                                     FILE_SUPPORTS_SPARSE_FILES
        ///                                 
        /// 
        ///                                 
        ///                                     The file system supports sparse files.
        ///                                 
        /// 
        ///                             
        /// 
        ///                             
        ///                                 
        ///                                     20
        ///                                 
        /// 
        ///                                 
        ///                                     FILE_SUPPORTS_OBJECT_IDS
        ///                                 
        /// 
        ///                                 
        ///                                     The file system supports object identifiers.
        ///                                 
        /// 
        ///                             
        /// 
        ///                             
        ///                                 
        ///                                     21
        ///                                 
        /// 
        ///                                 
        ///                                     FILE_SUPPORTS_ENCRYPTION
        ///                                 
        /// 
        ///                                 
        ///                                     The file system supports the Encrypted File System
        ///                                     (EFS).
        ///                                 
        /// 
        ///                         
        ///                     
        /// </summary>
        
        public System.Nullable<uint> FileSystemFlags
        {
            get
            {
                return (ManagementObject["FileSystemFlags"] as System.Nullable<uint>);
            }
            set
            {
                ManagementObject["FileSystemFlags"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Extra flags that describe the file system capabilities
        ///                         on the drive. These flags are reserved for future use. The possible
        ///                         (additive) values are:
        ///                         
        ///                             
        ///                                 
        ///                                     Bit Value
        ///                                 
        /// 
        ///                                 
        ///                                     File System Flag
        ///                                 
        /// 
        ///                                 
        ///                                     Meaning
        ///                                 
        /// 
        ///                             
        /// 
        ///                             
        ///                                 
        ///                                     0
        ///                                 
        /// 
        ///                                 
        ///                                     FILE_SUPPORTS_HARD_LINKS
        ///                                 
        /// 
        ///                                 
        ///                                     The file system supports the creation of hard
        ///                                     links. NTFS supports hard links. FAT32 does
        ///                                     not.
        ///                                 
        /// 
        ///                             
        /// 
        ///                             
        ///                                 
        ///                                     1
        ///                                 
        /// 
        ///                                 
        ///                                     FILE_SUPPORTS_TRANSACTIONS
        ///                                 
        /// 
        ///                                 
        ///                                     The file system supports the Microsoft Win32
        ///                                     transacted file system interface, such as <b>CreateFileTransacted</b>,
        ///                                     <b str="s">MoveFileTransacted</b>, and other <b
        ///                                     str="s1">FileXxxTransacted</b>
        ///                                     functions.
        ///                                 
        /// 
        ///                             
        /// 
        ///                             
        ///                                 
        ///                                     2
        ///                                 
        /// 
        ///                                 
        ///                                     FILE_SUPPORTS_OPEN_BY_FILE_ID
        ///                                 
        /// 
        ///                                 
        ///                                     The file system supports opening a file by using
        ///                                     its file system–supplied unique identifier.
        ///                                 
        /// 
        ///                             
        /// 
        ///                             
        ///                                 
        ///                                     3
        ///                                 
        /// 
        ///                                 
        ///                                     FILE_SUPPORTS_USN_JOURNAL
        ///                                 
        /// 
        ///                                 
        ///                                     The file system supports update sequence number
        ///                                     (USN) journals.
        ///                                 
        /// 
        ///                         
        ///                     
        /// </summary>
        
        public System.Nullable<uint> FileSystemFlagsEx
        {
            get
            {
                return (ManagementObject["FileSystemFlagsEx"] as System.Nullable<uint>);
            }
            set
            {
                ManagementObject["FileSystemFlagsEx"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Identifier by which the cache manager recognizes the device.
        ///                         An example of a simple cache manager ID is the network
        ///                         drive letter.
        ///                     
        /// </summary>
        
        public string Id
        {
            get
            {
                return (ManagementObject["Id"] as string);
            }
            set
            {
                ManagementObject["Id"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         <B>InstallDate</B> does not need to be set to indicate that an 
        ///                         object is installed. For example, a Win32_Product instance is
        ///                         installed on a computer system. The installation of the product
        ///                         can be confirmed through a presence check, with no 
        ///                         <B>InstallDate</B> required.
        ///                     
        /// </summary>
        
        public System.Nullable<System.DateTime> InstallDate
        {
            get
            {
                if ((ManagementObject["InstallDate"] != null))
                {
                    return ManagementDateTimeConverter.ToDateTime((ManagementObject["InstallDate"] as string));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        /// <summary>
        /// Last error code reported by the logical device.
        /// </summary>
        
        public System.Nullable<uint> LastErrorCode
        {
            get
            {
                return (ManagementObject["LastErrorCode"] as System.Nullable<uint>);
            }
            set
            {
                ManagementObject["LastErrorCode"] = value;
            }
        }
        
        /// <summary>
        /// Manufacturer of the CD drive.
        /// </summary>
        
        public string Manufacturer
        {
            get
            {
                return (ManagementObject["Manufacturer"] as string);
            }
            set
            {
                ManagementObject["Manufacturer"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Maximum block size, in bytes.
        ///                     
        /// </summary>
        
        public System.Nullable<ulong> MaxBlockSize
        {
            get
            {
                return (ManagementObject["MaxBlockSize"] as System.Nullable<ulong>);
            }
            set
            {
                ManagementObject["MaxBlockSize"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Maximum length, in characters, of a file name
        ///                         component supported by the specified file system.
        ///                         A file name component is that portion of a file name between
        ///                         backslashes. The value indicates that intelligent long
        ///                         file names are used.
        ///                     
        /// </summary>
        
        public System.Nullable<uint> MaximumComponentLength
        {
            get
            {
                return (ManagementObject["MaximumComponentLength"] as System.Nullable<uint>);
            }
            set
            {
                ManagementObject["MaximumComponentLength"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Maximum capacity of the media, in bytes. If the
        ///                         media is nonremovable, the value is 0.
        ///                     
        /// </summary>
        
        public System.Nullable<ulong> MaxMediaSize
        {
            get
            {
                return (ManagementObject["MaxMediaSize"] as System.Nullable<ulong>);
            }
            set
            {
                ManagementObject["MaxMediaSize"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Indicates if media present or loaded:
        ///                         
        ///                             
        ///                                 
        ///                                     Values
        ///                                 
        /// 
        ///                                 
        ///                                     0
        ///                                 
        /// 
        ///                                 
        ///                                     False
        ///                                 
        /// 
        ///                                 
        ///                                     1
        ///                                 
        /// 
        ///                                 
        ///                                     True
        ///                                 
        /// 
        ///                             
        ///                         
        ///                     
        /// </summary>
        
        public System.Nullable<bool> MediaLoaded
        {
            get
            {
                return (ManagementObject["MediaLoaded"] as System.Nullable<bool>);
            }
            set
            {
                ManagementObject["MediaLoaded"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Type of media used, or inserted when the drive
        ///                         supports removable media.
        ///                         
        ///                             
        ///                                 
        ///                                     Values
        ///                                 
        /// 
        ///                                 
        ///                                     Double Sided Media
        ///                                 
        /// 
        ///                                 
        ///                                     Double Sided Floppy
        ///                                 
        /// 
        ///                                 
        ///                                     Downloadable Floppy
        ///                                 
        /// 
        ///                                 
        ///                                     Double Density Floppy
        ///                                 
        /// 
        ///                                 
        ///                                     Double Sided High Density Floppy
        ///                                 
        /// 
        ///                                 
        ///                                     Double Sided Quad Density Floppy
        ///                                 
        /// 
        ///                                 
        ///                                     Half Height 3 1/2 in Floppy
        ///                                 
        /// 
        ///                                 
        ///                                     High Density Floppy
        ///                                 
        /// 
        ///                                 
        ///                                     Hard Disk Removable
        ///                                 
        /// 
        ///                                 
        ///                                     CD-ROM
        ///                                 
        /// 
        ///                                 
        ///                                     CD-R
        ///                                 
        /// 
        ///                                 
        ///                                     CD-RW
        ///                                 
        /// 
        ///                                 
        ///                                     DVD-ROM
        ///                                 
        /// 
        ///                                 
        ///                                     DVD-Video
        ///                                 
        /// 
        ///                                 
        ///                                     DVD+R
        ///                                 
        /// 
        ///                                 
        ///                                     DVD+RW
        ///                                 
        /// 
        ///                                 
        ///                                     DVD-R
        ///                                 
        /// 
        ///                                 
        ///                                     DVD-RW
        ///                                 
        /// 
        ///                                 
        ///                                     DVD-RAM
        ///                                 
        /// 
        ///                                 
        ///                                     DVD-RDL
        ///                                 
        /// 
        ///                                 
        ///                                     Unknown
        ///                                 
        /// 
        ///                             
        ///                         
        ///                     
        /// </summary>
        
        public string MediaType
        {
            get
            {
                return (ManagementObject["MediaType"] as string);
            }
            set
            {
                ManagementObject["MediaType"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Revision number of the drive.
        ///                     
        /// </summary>
        
        public string MfrAssignedRevisionLevel
        {
            get
            {
                return (ManagementObject["MfrAssignedRevisionLevel"] as string);
            }
            set
            {
                ManagementObject["MfrAssignedRevisionLevel"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Minimum block size, in bytes. If the tape device
        ///                         supports unknown or variable block sizes, the value is 0.
        ///                     
        /// </summary>
        
        public System.Nullable<ulong> MinBlockSize
        {
            get
            {
                return (ManagementObject["MinBlockSize"] as System.Nullable<ulong>);
            }
            set
            {
                ManagementObject["MinBlockSize"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         The <b>Name</b> property defines the label by which the
        ///                         object is known. When subclassed, the <b>Name</b> property can be
        ///                         overridden to be a <b>Key</b> property.
        ///                     
        /// </summary>
        
        public string Name
        {
            get
            {
                return (ManagementObject["Name"] as string);
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         If <b>True</b>, the tape drive should be cleaned.
        ///                     
        /// </summary>
        
        public System.Nullable<bool> NeedsCleaning
        {
            get
            {
                return (ManagementObject["NeedsCleaning"] as System.Nullable<bool>);
            }
            set
            {
                ManagementObject["NeedsCleaning"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Maximum number of media that the device can support.
        ///                         If the tape drive is a stand-alone drive, the value is 1. If the drive is a member of a
        ///                         collection of drives that can access multiple media, the value is
        ///                         greater than 1.
        ///                     
        /// </summary>
        
        public System.Nullable<uint> NumberOfMediaSupported
        {
            get
            {
                return (ManagementObject["NumberOfMediaSupported"] as System.Nullable<uint>);
            }
            set
            {
                ManagementObject["NumberOfMediaSupported"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Windows Plug and Play device identifier of the
        ///                         logical device.
        ///                         <b>Example: Example: *PNP030b</b>
        ///                     
        /// </summary>
        
        public string PNPDeviceID
        {
            get
            {
                return (ManagementObject["PNPDeviceID"] as string);
            }
            set
            {
                ManagementObject["PNPDeviceID"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Specific <b>Power</b> capabilities of the logical device.
        ///                         
        ///                             
        ///                                 
        ///                                     Values
        ///                                 
        /// 
        ///                                 
        ///                                     0
        ///                                 
        /// 
        ///                                 
        ///                                     1
        ///                                 
        /// 
        ///                                 
        ///                                     2
        ///                                 
        /// 
        ///                                 
        ///                                     3
        ///                                 
        /// 
        ///                                 
        ///                                     4
        ///                                 
        /// 
        ///                                 
        ///                                     5
        ///                                 
        /// 
        ///                                 
        ///                                     6
        ///                                 
        /// 
        ///                                 
        ///                                     7
        ///                                 
        /// 
        ///                             
        ///                         
        ///                     
        /// </summary>
        
        public System.Nullable<uint>[] PowerManagementCapabilities
        {
            get
            {
                return (MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]));
            }
            set
            {
                ManagementObject["PowerManagementCapabilities"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Boolean value indicating whether the logical device can be
        ///                         power-managed (to be put into suspend mode, for example).
        ///                     
        /// </summary>
        
        public System.Nullable<bool> PowerManagementSupported
        {
            get
            {
                return (ManagementObject["PowerManagementSupported"] as System.Nullable<bool>);
            }
            set
            {
                ManagementObject["PowerManagementSupported"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Revision number of the drive.
        ///                     
        /// </summary>
        
        public string RevisionLevel
        {
            get
            {
                return (ManagementObject["RevisionLevel"] as string);
            }
            set
            {
                ManagementObject["RevisionLevel"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Host bus number to which the adapter that controls
        ///                         the target device is attached. If the value is NULL,
        ///                         the bus number is either unknown or undefined by
        ///                         the host adapter's I/O subsystem.
        ///                     
        /// </summary>
        
        public System.Nullable<uint> SCSIBus
        {
            get
            {
                return (ManagementObject["SCSIBus"] as System.Nullable<uint>);
            }
            set
            {
                ManagementObject["SCSIBus"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Unique number on the SCSI bus that identifies a device.
        ///                         This property is frequently assigned a value corresponding to the
        ///                         device's physical location. This property frequently returns a number
        ///                         between 0 and 7 for disk drives, zero for a CD device, and 1 for adapters.
        ///                     
        /// </summary>
        
        public System.Nullable<uint> SCSILogicalUnit
        {
            get
            {
                return (ManagementObject["SCSILogicalUnit"] as System.Nullable<uint>);
            }
            set
            {
                ManagementObject["SCSILogicalUnit"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         SCSI port number.
        ///                     
        /// </summary>
        
        public System.Nullable<uint> SCSIPort
        {
            get
            {
                return (ManagementObject["SCSIPort"] as System.Nullable<uint>);
            }
            set
            {
                ManagementObject["SCSIPort"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         SCSI target ID number of controller.
        ///                     
        /// </summary>
        
        public System.Nullable<uint> SCSITargetId
        {
            get
            {
                return (ManagementObject["SCSITargetId"] as System.Nullable<uint>);
            }
            set
            {
                ManagementObject["SCSITargetId"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Hardware serial number 
        ///                         for the volume. A hardware serial number is assigned according 
        ///                         to CDROM standards.
        ///                     
        ///                     
        /// </summary>
        
        public string SerialNumber
        {
            get
            {
                return (ManagementObject["SerialNumber"] as string);
            }
            set
            {
                ManagementObject["SerialNumber"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Size of the device, in bytes.
        ///                     
        /// </summary>
        
        public System.Nullable<ulong> Size
        {
            get
            {
                return (ManagementObject["Size"] as System.Nullable<ulong>);
            }
            set
            {
                ManagementObject["Size"] = value;
            }
        }
        
        /// <summary>
        /// String indicating the current status of the object.
        ///                     Various operational and nonoperational statuses
        ///                     can be defined. Operational statuses are "OK", "Degraded", and
        ///                     "Pred Fail" (an element, such as a SMART-enabled hard disk drive, may be
        ///                     functioning properly but predicting a failure in the near future).
        ///                     Nonoperational statuses are "
        ///                     Error", "Starting", "Stopping", and "Service". The latter, "Service",
        ///                     could apply during
        ///                     mirror-resilvering of a disk, reload of a user permissions list, or other
        ///                     times when the element is not running but not in an error state. "Unknown" or "Other" can
        ///                     also be defined. If this property is NULL, no
        ///                     information is available.
        ///                     
        ///                         
        ///                             
        ///                                 StatusValue
        ///                             
        /// 
        ///                             
        ///                                 OK
        ///                             
        /// 
        ///                             
        ///                                 Error
        ///                             
        /// 
        ///                             
        ///                                 Degraded
        ///                             
        /// 
        ///                             
        ///                                 Unknown
        ///                             
        /// 
        ///                             
        ///                                 Pred Fail
        ///                             
        /// 
        ///                             
        ///                                 Starting
        ///                             
        /// 
        ///                             
        ///                                 Stopping
        ///                             
        /// 
        ///                             
        ///                                 Service
        ///                             
        /// 
        ///                         
        ///                     
        /// </summary>
        
        public string Status
        {
            get
            {
                return (ManagementObject["Status"] as string);
            }
            set
            {
                ManagementObject["Status"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Additional status information of a managed system element.
        ///                         
        ///                             
        ///                                 Values
        ///                             
        /// 
        ///                             
        ///                           1
        ///                           Other
        ///                             
        /// 
        ///                             
        ///                           2
        ///                           Unknown
        ///                             
        /// 
        ///                             
        ///                           3
        ///                           Enabled
        ///                             
        /// 
        ///                             
        ///                           4
        ///                           Disabled
        ///                             
        /// 
        ///                             
        ///                           5
        ///                           Not Applicable
        ///                             
        /// 
        ///                         
        ///                     
        /// </summary>
        
        public System.Nullable<uint> StatusInfo
        {
            get
            {
                return (ManagementObject["StatusInfo"] as System.Nullable<uint>);
            }
            set
            {
                ManagementObject["StatusInfo"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         The scoping system's <b>CreationClassName</b>.
        ///                     
        /// </summary>
        
        public string SystemCreationClassName
        {
            get
            {
                return (ManagementObject["SystemCreationClassName"] as string);
            }
            set
            {
                ManagementObject["SystemCreationClassName"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         The scoping system's name.
        ///                     
        /// </summary>
        
        public string SystemName
        {
            get
            {
                return (ManagementObject["SystemName"] as string);
            }
            set
            {
                ManagementObject["SystemName"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Transfer rate of the media, expressed in milliseconds per second,
        ///                         or 1000 bytes per second.
        ///                         
        ///                             
        ///                                 
        ///                                     Minimum Value
        ///                                 
        /// 
        ///                                 
        ///                                     0
        ///                                 
        /// 
        ///                             
        ///                             
        ///                                 
        ///                                     Maximum Value
        ///                                 
        /// 
        ///                                 
        ///                                     9.22337203685478E+15
        ///                                 
        /// 
        ///                             
        ///                             
        ///                                 
        ///                                     Note
        ///                                 
        /// 
        ///                                 
        ///                                     Minimum value larger than Int_MaxValue is supported
        ///                                     only on Microsoft Windows Vista and later.
        ///                                 
        /// 
        ///                             
        ///                         
        ///                     
        /// </summary>
        
        public System.Nullable<double> TransferRate
        {
            get
            {
                return (ManagementObject["TransferRate"] as System.Nullable<double>);
            }
            set
            {
                ManagementObject["TransferRate"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Volume name of the drive. If the name is NULL,
        ///                         the volume name is not configured.
        ///                     
        /// </summary>
        
        public string VolumeName
        {
            get
            {
                return (ManagementObject["VolumeName"] as string);
            }
            set
            {
                ManagementObject["VolumeName"] = value;
            }
        }
        
        /// <summary>
        /// 
        ///                         Volume serial 
        ///                         number of the disk. If not retrieved, the value is NULL.
        ///                     
        ///                         After the operating system generates a volume serial number, it
        ///                         becomes a permanent characteristic of the volume and appears for 
        ///                         all programs and for features of the operating system that are executed
        ///                         on the volume.
        ///                     
        ///                     
        /// </summary>
        
        public string VolumeSerialNumber
        {
            get
            {
                return (ManagementObject["VolumeSerialNumber"] as string);
            }
            set
            {
                ManagementObject["VolumeSerialNumber"] = value;
            }
        }
        
        /// <summary>
        /// Retrieves a collection of <see cref="Win32_CDROMDrive"/> objects.
        /// </summary>
        /// <param name="computerName">The computer name to retrieve the collection from.</param>
        /// <returns>A collection of <see cref="Win32_CDROMDrive"/> objects.</returns>
        
        public static IList<Win32_CDROMDrive> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var moc = new List<Win32_CDROMDrive>();
            var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            
            // Select all properties
            string WQL = "select * from Win32_CDROMDrive";
            if (!string.IsNullOrEmpty(filter)) 
            {
                WQL += " where " + filter;
            }
            
            ObjectQuery objectQuery = new ObjectQuery(WQL);
            using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        moc.Add(new Win32_CDROMDrive(obj));
                    }
                }
            }
            
            return moc;
        }
        
        /// <summary>
        /// 
        ///                         Sets power state of the device to "Other" in which case the
        ///                         Time is parameter is ignored, "Sleep" which is equal to "Off, Low
        ///                         Power", in which case the time parameter is ignored, "Off, Deep
        ///                         Sleep", in which case the Time parameter is ignored or "Power Cycle"
        ///                         in case wake up time is set using the Time parameter. The "Off, Soft"
        ///                         state is set using the Win32ShutDown method on the Win32_OperatingSystem
        ///                         object. The "Power Off" state is
        ///                         set using the methods on the Win32_OperatingSystem object.
        ///                         The Win32 printer class is also able to support a wider variety of
        ///                         values for the
        ///                         PowerState parameter than the base printer class.
        ///                     
        /// </summary>
        
        public System.Nullable<uint> SetPowerState(System.Nullable<uint> PowerState, string Time)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("SetPowerState");
            inParams["PowerState"] = PowerState;
            inParams["Time"] = Time;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetPowerState", inParams, null);
            return (outParams["ReturnValue"] as System.Nullable<uint>);
        }
        
        /// <summary>
        /// 
        ///                         Reset the logical device.
        ///                     
        /// </summary>
        
        public System.Nullable<uint> Reset()
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("Reset");
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Reset", inParams, null);
            return (outParams["ReturnValue"] as System.Nullable<uint>);
        }
    }
}
