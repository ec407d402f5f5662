using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// ManagementObject class for Win32_MemoryDevice
    /// </summary>
    /// <remarks>
    /// The Win32_MemoryDevice class represents a device containing one or more memory units. For example,
    /// a physical memory device can contain memory units such as SIMMs or DRAMs.
    /// Win32_PhysicalMemory - Represents the physical memory installed on a computer system.
    /// </remarks>
    public class Win32_MemoryDevice
    {
        /// <summary>
        /// Management Object
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        #region Properties

        /// <summary>
        /// Gets or sets Access
        /// </summary>
        public UInt32? Access
        {
            get { return ManagementObject["Access"] as UInt32?; }
            set { ManagementObject["Access"] = value; }
        }

        /// <summary>
        /// Gets or sets AdditionalErrorData
        /// </summary>
        /// <remarks>
        /// The detailed information that describes the target system. 
        ///   
        /// </remarks>
        public Byte?[] AdditionalErrorData
        {
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["AdditionalErrorData"]); }
            set { ManagementObject["AdditionalErrorData"] = value; }
        }

        /// <summary>
        /// Gets or sets Availability
        /// </summary>
        /// <remarks>
        ///      Maximum Value: 255 
        ///   
        /// </remarks>
        public UInt32? Availability
        {
            get { return ManagementObject["Availability"] as UInt32?; }
            set { ManagementObject["Availability"] = value; }
        }

        /// <summary>
        /// Gets or sets BlockSize
        /// </summary>
        /// <remarks>
        ///      Maximum Value: 18,446,744,073,709,551,615
        ///   
        /// </remarks>
        public UInt64? BlockSize
        {
            get { return ManagementObject["BlockSize"] as UInt64?; }
            set { ManagementObject["BlockSize"] = value; }
        }

        /// <summary>
        /// Gets or sets Caption
        /// </summary>
        /// <remarks>
        ///      Maximum length of value is 64.
        ///   
        /// </remarks>
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        /// <summary>
        /// Gets or sets ConfigManagerErrorCode
        /// </summary>
        /// <remarks>
        /// Device Manager error code. 
        /// 
        /// Example: This value is provided in parenthesis in the Device Manager's General, Device status box. 
        /// 
        ///  Code 21 ("Windows cannot initialize this hardware device because its information in the registry is incomplete or damaged.") 
        ///   
        /// </remarks>
        public UInt32? ConfigManagerErrorCode
        {
            get { return ManagementObject["ConfigManagerErrorCode"] as UInt32?; }
            set { ManagementObject["ConfigManagerErrorCode"] = value; }
        }

        /// <summary>
        /// Gets or sets ConfigManagerUserConfig
        /// </summary>
        /// <remarks>
        /// If TRUE, the device is using a user-defined configuration. 
        ///   
        /// </remarks>
        public Boolean? ConfigManagerUserConfig
        {
            get { return ManagementObject["ConfigManagerUserConfig"] as Boolean?; }
            set { ManagementObject["ConfigManagerUserConfig"] = value; }
        }

        /// <summary>
        /// Gets or sets CorrectableError
        /// </summary>
        /// <remarks>
        /// The corrected error flag indicates that a correctable error occurred. If TRUE, then one or more 
        /// correctable errors occurred. This is an event and is not preserved across reboot. 
        /// 
        ///  WMI customers are advised not to subscribe to this property for indications. This property 
        ///  triggered on a single bit error correction which is a frequent event that can be a great 
        ///  load to the WMI subsystem. 
        /// 
        ///  WMI indications are not supported for event-driven properties. To get error notifications, 
        ///  use the CIM_ALERT or CIM_ALERTINDICATION class. 
        ///   
        /// </remarks>
        public Boolean? CorrectableError
        {
            get { return ManagementObject["CorrectableError"] as Boolean?; }
            set { ManagementObject["CorrectableError"] = value; }
        }

        /// <summary>
        /// Gets or sets CreationClassName
        /// </summary>
        public string CreationClassName
        {
            get { return ManagementObject["CreationClassName"] as string; }
            set { ManagementObject["CreationClassName"] = value; }
        }

        /// <summary>
        /// Gets or sets Description
        /// </summary>
        /// <remarks>
        ///      Maximum length of value is 64.
        ///   
        /// </remarks>
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>
        /// Gets or sets DeviceID
        /// </summary>
        /// <remarks>
        ///      Maximum length of value is 256.
        /// The DeviceID property of Win32_MemoryDevice indicates the position of the memory device where the 
        /// memory that's the subject of the object resides. The value of this property is unique for a given 
        /// configuration, which could consist, for example, of a single, monolithic circuit board, a single 
        /// chassis containing multiple boards, or multiple chassis. In some cases, DeviceID might be the 
        /// serial or part number of the device. 
        ///   
        /// </remarks>
        public string DeviceID
        {
            get { return ManagementObject["DeviceID"] as string; }
            set { ManagementObject["DeviceID"] = value; }
        }

        /// <summary>
        /// Gets or sets EndingAddress
        /// </summary>
        /// <remarks>
        /// Ending physical address, in kilobytes, for the memory device.
        ///   
        /// </remarks>
        public UInt64? EndingAddress
        {
            get { return ManagementObject["EndingAddress"] as UInt64?; }
            set { ManagementObject["EndingAddress"] = value; }
        }

        /// <summary>
        /// Gets or sets ErrorAccess
        /// </summary>
        /// <remarks>
        /// Access information about the reported memory failure. 
        ///   
        /// </remarks>
        public UInt32? ErrorAccess
        {
            get { return ManagementObject["ErrorAccess"] as UInt32?; }
            set { ManagementObject["ErrorAccess"] = value; }
        }

        /// <summary>
        /// Gets or sets ErrorAddress
        /// </summary>
        /// <remarks>
        /// Address where the error occurred. 
        ///   
        /// </remarks>
        public UInt64? ErrorAddress
        {
            get { return ManagementObject["ErrorAddress"] as UInt64?; }
            set { ManagementObject["ErrorAddress"] = value; }
        }

        /// <summary>
        /// Gets or sets ErrorCleared
        /// </summary>
        /// <remarks>
        /// The previously reported error condition is no longer present. Write this value to the internal error log and reset all 
        /// error-related properties to an unknown state. 
        /// 
        ///  WMI customers are advised not to subscribe to this property for indications. This property 
        ///  triggered on a single bit error correction which is a frequent event that can be a great 
        ///  load to the WMI subsystem. 
        /// 
        ///  WMI indications are not supported for event-driven properties. To get error notifications, use 
        ///  the CIM_ALERT or CIM_ALERTINDICATION class. 
        ///   
        /// </remarks>
        public Boolean? ErrorCleared
        {
            get { return ManagementObject["ErrorCleared"] as Boolean?; }
            set { ManagementObject["ErrorCleared"] = value; }
        }

        /// <summary>
        /// Gets or sets ErrorData
        /// </summary>
        /// <remarks>
        /// Data from the error described in the ErrorType and AdditionalErrorData property. The format 
        /// of this data is not defined by WMI. This array contains the most recent error. 
        ///   
        /// </remarks>
        public Byte?[] ErrorData
        {
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["ErrorData"]); }
            set { ManagementObject["ErrorData"] = value; }
        }

        /// <summary>
        /// Gets or sets ErrorDataOrder
        /// </summary>
        /// <remarks>
        /// Order in which this data was received. 
        ///   
        /// </remarks>
        public UInt32? ErrorDataOrder
        {
            get { return ManagementObject["ErrorDataOrder"] as UInt32?; }
            set { ManagementObject["ErrorDataOrder"] = value; }
        }

        /// <summary>
        /// Gets or sets ErrorDescription
        /// </summary>
        /// <remarks>
        ///      Maximum length of value is 64.
        /// The ErrorDescription indicates the reason of a fault.  
        ///   
        /// </remarks>
        public string ErrorDescription
        {
            get { return ManagementObject["ErrorDescription"] as string; }
            set { ManagementObject["ErrorDescription"] = value; }
        }

        /// <summary>
        /// Gets or sets ErrorGranularity
        /// </summary>
        /// <remarks>
        /// Granularity of the reported error. 
        ///   
        /// </remarks>
        public UInt32? ErrorGranularity
        {
            get { return ManagementObject["ErrorGranularity"] as UInt32?; }
            set { ManagementObject["ErrorGranularity"] = value; }
        }

        /// <summary>
        /// Gets or sets ErrorInfo
        /// </summary>
        /// <remarks>
        /// Type of the reported error. 
        ///   
        /// </remarks>
        public UInt32? ErrorInfo
        {
            get { return ManagementObject["ErrorInfo"] as UInt32?; }
            set { ManagementObject["ErrorInfo"] = value; }
        }

        /// <summary>
        /// Gets or sets ErrorMethodology
        /// </summary>
        /// <remarks>
        ///      Maximum length of value is 64.
        /// The ErrorMethodology indicates the error detection and correction scheme used to detect or correct 
        /// a Memory fault.  
        /// 
        ///  For example, this string might be _Odd Parity_ or _ECC__. 
        ///   
        /// </remarks>
        public string ErrorMethodology
        {
            get { return ManagementObject["ErrorMethodology"] as string; }
            set { ManagementObject["ErrorMethodology"] = value; }
        }

        /// <summary>
        /// Gets or sets ErrorResolution
        /// </summary>
        /// <remarks>
        /// Physical or logical address resolution at which the memory error occurred. For example, if ErrorMemoryGranularity 
        /// is a partition, this is the number of bytes per partition. 
        /// 
        /// 
        /// Unit: Bytes 
        ///   
        /// </remarks>
        public UInt64? ErrorResolution
        {
            get { return ManagementObject["ErrorResolution"] as UInt64?; }
            set { ManagementObject["ErrorResolution"] = value; }
        }

        /// <summary>
        /// Gets or sets ErrorTime
        /// </summary>
        /// <remarks>
        ///      Maximum length of value is 25.
        ///   
        /// </remarks>
        public DateTime? ErrorTime
        {
            get
            {
                if (ManagementObject["ErrorTime"] != null)
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["ErrorTime"] as string);
                }
                else
                {
                    return null;
                }
            }
            set { ManagementObject["ErrorTime"] = value; }
        }

        /// <summary>
        /// Gets or sets ErrorTransferSize
        /// </summary>
        /// <remarks>
        ///      Maximum Value: 65535
        /// Memory operation size of the memory error. 
        /// 
        ///  Unit: 
        /// 
        ///  Bytes 
        ///   
        /// </remarks>
        public UInt32? ErrorTransferSize
        {
            get { return ManagementObject["ErrorTransferSize"] as UInt32?; }
            set { ManagementObject["ErrorTransferSize"] = value; }
        }

        /// <summary>
        /// Gets or sets InstallDate
        /// </summary>
        public DateTime? InstallDate
        {
            get
            {
                if (ManagementObject["InstallDate"] != null)
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
                }
                else
                {
                    return null;
                }
            }
            set { ManagementObject["InstallDate"] = value; }
        }

        /// <summary>
        /// Gets or sets LastErrorCode
        /// </summary>
        /// <remarks>
        /// Error code of the last error detected for this memory. 
        ///   
        /// </remarks>
        public UInt32? LastErrorCode
        {
            get { return ManagementObject["LastErrorCode"] as UInt32?; }
            set { ManagementObject["LastErrorCode"] = value; }
        }

        /// <summary>
        /// Gets or sets Name
        /// </summary>
        /// <remarks>
        ///   Maximum length of value is 64.
        /// The Name property defines the label by which the object is known.
        /// When subclassed, the Name property can be overridden to be a Key property.
        ///   
        /// </remarks>
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>
        /// Gets or sets NumberOfBlocks
        /// </summary>
        /// <remarks>
        ///      Maximum Value: 18,446,744,073,709,551,615
        ///   
        /// </remarks>
        public UInt64? NumberOfBlocks
        {
            get { return ManagementObject["NumberOfBlocks"] as UInt64?; }
            set { ManagementObject["NumberOfBlocks"] = value; }
        }

        /// <summary>
        /// Gets or sets OtherErrorDescription
        /// </summary>
        /// <remarks>
        ///      Maximum length of value is 64.
        /// The OtherErrorDescription indicates the other reason of a fault. 
        ///   
        /// </remarks>
        public string OtherErrorDescription
        {
            get { return ManagementObject["OtherErrorDescription"] as string; }
            set { ManagementObject["OtherErrorDescription"] = value; }
        }

        /// <summary>
        /// Gets or sets PNPDeviceID
        /// </summary>
        /// <remarks>
        /// Windows Plug and Play device identifier of the logical device. 
        ///   
        /// </remarks>
        public string PNPDeviceID
        {
            get { return ManagementObject["PNPDeviceID"] as string; }
            set { ManagementObject["PNPDeviceID"] = value; }
        }

        /// <summary>
        /// Gets or sets PowerManagementCapabilities
        /// </summary>
        /// <remarks>
        /// Array of the specific power-related capabilities of a logical device. 
        /// 
        ///  0 = Unknown 
        /// 
        ///  1 = Not Supported 
        /// 
        ///  2 = Disabled 
        /// 
        ///  3 = Enabled 
        /// 
        ///  4 = Power Saving Modes Entered Automatically 
        /// 
        ///  5 = Power State Settable 
        /// 
        ///  6 = Power Cycling Supported 
        /// 
        ///  7 = Timed Power On Supported 
        ///   
        /// </remarks>
        public UInt32?[] PowerManagementCapabilities
        {
            get { return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]); }
            set { ManagementObject["PowerManagementCapabilities"] = value; }
        }

        /// <summary>
        /// Gets or sets PowerManagementSupported
        /// </summary>
        /// <remarks>
        /// If TRUE, the device can be power-managed (can be put into suspend mode, and so on). 
        /// 
        ///  Note: The property does not indicate that power management features are currently enabled, only 
        ///  that the logical device is capable of power management. 
        ///   
        /// </remarks>
        public Boolean? PowerManagementSupported
        {
            get { return ManagementObject["PowerManagementSupported"] as Boolean?; }
            set { ManagementObject["PowerManagementSupported"] = value; }
        }

        /// <summary>
        /// Gets or sets Purpose
        /// </summary>
        /// <remarks>
        /// Purpose for the memory. 
        ///   
        /// </remarks>
        public string Purpose
        {
            get { return ManagementObject["Purpose"] as string; }
            set { ManagementObject["Purpose"] = value; }
        }

        /// <summary>
        /// Gets or sets StartingAddress
        /// </summary>
        /// <remarks>
        /// Starting physical address, in kilobytes, of a memory device. 
        ///   
        /// </remarks>
        public UInt64? StartingAddress
        {
            get { return ManagementObject["StartingAddress"] as UInt64?; }
            set { ManagementObject["StartingAddress"] = value; }
        }

        /// <summary>
        /// Gets or sets Status
        /// </summary>
        /// <remarks>
        ///      Values: ["OK", "Error", "Degraded", "Unknown"]
        ///      Maximum length of value is 10.
        ///   
        /// </remarks>
        public string Status
        {
            get { return ManagementObject["Status"] as string; }
            set { ManagementObject["Status"] = value; }
        }

        /// <summary>
        /// Gets or sets StatusInfo
        /// </summary>
        /// <remarks>
        /// State of the logical device. If this property does not apply to the logical device, the value 5 
        /// (Not Applicable) should be used. Values can be: 
        /// 
        ///  1 = Other 
        /// 
        ///  2 = Unknown 
        /// 
        ///  3 = Enabled 
        /// 
        ///  4 = Disabled 
        /// 
        ///  5 = Not Applicable 
        ///   
        /// </remarks>
        public UInt32? StatusInfo
        {
            get { return ManagementObject["StatusInfo"] as UInt32?; }
            set { ManagementObject["StatusInfo"] = value; }
        }

        /// <summary>
        /// Gets or sets SystemCreationClassName
        /// </summary>
        /// <remarks>
        ///      Maximum length of value is 64.
        ///   
        /// </remarks>
        public string SystemCreationClassName
        {
            get { return ManagementObject["SystemCreationClassName"] as string; }
            set { ManagementObject["SystemCreationClassName"] = value; }
        }

        /// <summary>
        /// Gets or sets SystemLevelAddress
        /// </summary>
        /// <remarks>
        /// If TRUE, the starting and ending address properties of the memory device are system-level, 
        /// physical addresses. If FALSE, the addresses are not system-level. 
        ///   
        /// </remarks>
        public Boolean? SystemLevelAddress
        {
            get { return ManagementObject["SystemLevelAddress"] as Boolean?; }
            set { ManagementObject["SystemLevelAddress"] = value; }
        }

        /// <summary>
        /// Gets or sets SystemName
        /// </summary>
        /// <remarks>
        ///      Maximum length of value is 128.
        /// The SystemName represents the name of this system computer. This string is used to determine the system where the fault 
        /// occurs. 
        ///   
        /// </remarks>
        public string SystemName
        {
            get { return ManagementObject["SystemName"] as string; }
            set { ManagementObject["SystemName"] = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Win32_MemoryDevice constructor
        /// </summary>
        /// <param name="obj">Already exsisting ManagementObject</param>
        public Win32_MemoryDevice(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        #endregion

        #region GetInstances/GetInstance

        /// <summary>
        /// Returns a list of Win32_MemoryDevice on a target system.
        /// </summary>
        /// <param name="computerName">computerName</param>
        /// <param name="filter">Filter to apply to the WMI query (where clause)</param>
        /// <param name="connectTimeout">WMI query connect timeout</param>
        /// <returns>List of Win32_MemoryDevice</returns>
        public static IList<Win32_MemoryDevice> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<Win32_MemoryDevice>();
            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            scope.Connect();

            var queryStr = @"select * from Win32_MemoryDevice";
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr = $"{queryStr} where {filter}";
            }

            var query = new ObjectQuery(queryStr);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var collection = searcher.Get())
                {
                    foreach (var o in collection)
                    {
                        var mo = (ManagementObject)o;
                        results.Add(new Win32_MemoryDevice(mo));
                    }
                }
            }
            return results;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Method SetPowerState
        /// </summary>
        /// <param name="PowerState">UInt32</param>
        /// <param name="Time">string</param>
        /// <returns>UInt32</returns>
        /// <remarks>
        ///      You can use SetPowerState to put a logical device into various power states, such as sleep mode, powered off, 
        /// or full-powered state. Not all logical devices support this method. Win32_PowerManagementCapabilities 
        /// specifies the power management capabilities of a logical device. Win32_PowerManagementEvent occurs when a 
        /// power management event happens. Win32_ComputerSystem and Win32_Battery indicate that a computer system 
        /// or a battery on a computer system has a power management capability. 
        ///   
        /// </remarks>
        public UInt32? SetPowerState(
                UInt32? @PowerState,
                string @Time)
        {
            var inParams = this.ManagementObject.GetMethodParameters("SetPowerState");
            inParams["PowerState"] = @PowerState;
            inParams["Time"] = @Time;

            var outParams = this.ManagementObject.InvokeMethod("SetPowerState", inParams, null);
            return outParams["ReturnValue"] as UInt32?;
        }

        /// <summary>
        /// Method Reset
        /// </summary>
        /// <returns>UInt32</returns>
        /// <remarks>
        ///      You can use the Reset method to request that the logical device perform its own implementation-specific 
        /// reset. Not all logical devices support this method. 
        ///   
        /// </remarks>
        public UInt32? Reset()
        {
            var inParams = this.ManagementObject.GetMethodParameters("Reset");

            var outParams = this.ManagementObject.InvokeMethod("Reset", inParams, null);
            return outParams["ReturnValue"] as UInt32?;
        }

        #endregion
    }
}
