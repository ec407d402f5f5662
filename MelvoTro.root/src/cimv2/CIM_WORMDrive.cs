using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// 
    ///                 CIM_WORMDrive represents a "Write Once, Read Many" (WORM) drive including one that can
    ///                 also read and write CD disks.
    ///             
    /// </summary>
    public class CIM_WORMDrive
    {
        /// <summary>
        /// Constructor for the supplied <see cref="System.Management.ManagementObject"/>.
        /// </summary>
        /// <param name="obj">The <see cref="System.Management.ManagementObject"/> object.</param>
        
        public CIM_WORMDrive(ManagementObject obj) 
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
                return (ManagementObject["Availability"] as System.Nullable<uint>);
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
                return (CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["Capabilities"]));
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
                return (CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]));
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
        /// Retrieves a collection of <see cref="CIM_WORMDrive"/> objects.
        /// </summary>
        /// <param name="computerName">The computer name to retrieve the collection from.</param>
        /// <returns>A collection of <see cref="CIM_WORMDrive"/> objects.</returns>
        
        public static IList<CIM_WORMDrive> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var moc = new List<CIM_WORMDrive>();
            var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            
            // Select all properties
            string WQL = "select * from CIM_WORMDrive";
            if (!string.IsNullOrEmpty(filter)) 
            {
                WQL += " where " + filter;
            }
            
            ObjectQuery objectQuery = new ObjectQuery(WQL);
            using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        moc.Add(new CIM_WORMDrive(obj));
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
