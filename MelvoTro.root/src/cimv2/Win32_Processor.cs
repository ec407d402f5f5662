using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_Processor
    {
        #region WMI Properties

        public ManagementObject ManagementObject{ get; set; }

        #region AddressWidth
        /// <summary>
        /// Getter for the AddressWidth instance variable.
        /// 
        /// </summary>
        public uint? AddressWidth
        {
            get
            {
                return ToNullableUInt32(this.ManagementObject["AddressWidth"]);
            }
            set
            {
                this.ManagementObject["AddressWidth"] = value;
            }
        }
        #endregion
            
        #region Architecture
        /// <summary>
        /// Getter for the Architecture instance variable.
        /// 
        /// </summary>
        public uint? Architecture
        {
            get
            {
                return ToNullableUInt32(this.ManagementObject["Architecture"]);
            }
            set
            {
                this.ManagementObject["Architecture"] = value;
            }
        }
        #endregion
            
        #region Availability
        /// <summary>
        /// Getter for the Availability instance variable.
        /// An availability and status enumeration that specifies the current operational status for a logical device. For example, a device might 
        /// be available for use, off line, running a diagnostic test, in power save mode, or encountered an error. Values 1 (Other), 14, 16, 18, and 20 indicate that the status could not be mapped onto the enumeration defined in DMTF DSP0004. Values 13 (Not Installed), 16 (Degraded), and 17 (Error) have been deprecated. The Status property should be used instead.
        /// </summary>
        public uint? Availability
        {
            get
            {
                return ToNullableUInt32(this.ManagementObject["Availability"]);
            }
            set
            {
                this.ManagementObject["Availability"] = value;
            }
        }
        #endregion
            
        #region Caption
        /// <summary>
        /// Getter for the Caption instance variable.
        /// Short description of the object, typically used to label the object when it is displayed.    
        /// </summary>
        public string Caption
        {
            get
            {
                return this.ManagementObject["Caption"] as string;
            }
            set
            {
                this.ManagementObject["Caption"] = value;
            }
        }
        #endregion
            
        #region ConfigManagerErrorCode
        /// <summary>
        /// Getter for the ConfigManagerErrorCode instance variable.
        /// Win32 Configuration Manager error code.
        /// </summary>
        public uint? ConfigManagerErrorCode
        {
            get
            {
                return this.ManagementObject["ConfigManagerErrorCode"] as uint?;
            }
            set
            {
                this.ManagementObject["ConfigManagerErrorCode"] = value;
            }
        }
        #endregion
            
        #region ConfigManagerUserConfig
        /// <summary>
        /// Getter for the ConfigManagerUserConfig instance variable.
        /// If TRUE, the device is using a user-defined configuration.
        /// </summary>
        public bool? ConfigManagerUserConfig
        {
            get
            {
                return this.ManagementObject["ConfigManagerUserConfig"] as bool?;
            }
            set
            {
                this.ManagementObject["ConfigManagerUserConfig"] = value;
            }
        }
        #endregion
            
        #region CpuStatus
        /// <summary>
        /// Getter for the CpuStatus instance variable.
        /// 
        /// </summary>
        public uint? CpuStatus
        {
            get
            {
                return ToNullableUInt32(this.ManagementObject["CpuStatus"]);
            }
            set
            {
                this.ManagementObject["CpuStatus"] = value;
            }
        }
        #endregion
            
        #region CreationClassName
        /// <summary>
        /// Getter for the CreationClassName instance variable.
        /// Name of the first concrete class to appear in the inheritance chain used in the creation of an instance. When used with the 
        /// other key properties of this class, this property allows all subclass instances to be uniquely identified.
        /// </summary>
        public string CreationClassName
        {
            get
            {
                return this.ManagementObject["CreationClassName"] as string;
            }
            set
            {
                this.ManagementObject["CreationClassName"] = value;
            }
        }
        #endregion
            
        #region CurrentClockSpeed
        /// <summary>
        /// Getter for the CurrentClockSpeed instance variable.
        /// 
        /// </summary>
        public uint? CurrentClockSpeed
        {
            get
            {
                return this.ManagementObject["CurrentClockSpeed"] as uint?;
            }
            set
            {
                this.ManagementObject["CurrentClockSpeed"] = value;
            }
        }
        #endregion
            
        #region CurrentVoltage
        /// <summary>
        /// Getter for the CurrentVoltage instance variable.
        /// 
        /// </summary>
        public uint? CurrentVoltage
        {
            get
            {
                return ToNullableUInt32(this.ManagementObject["CurrentVoltage"]);
            }
            set
            {
                this.ManagementObject["CurrentVoltage"] = value;
            }
        }
        #endregion
            
        #region DataWidth
        /// <summary>
        /// Getter for the DataWidth instance variable.
        /// 
        /// </summary>
        public uint? DataWidth
        {
            get
            {
                return ToNullableUInt32(this.ManagementObject["DataWidth"]);
            }
            set
            {
                this.ManagementObject["DataWidth"] = value;
            }
        }
        #endregion
            
        #region Description
        /// <summary>
        /// Getter for the Description instance variable.
        /// Textual description of the object.
        /// </summary>
        public string Description
        {
            get
            {
                return this.ManagementObject["Description"] as string;
            }
            set
            {
                this.ManagementObject["Description"] = value;
            }
        }
        #endregion
            
        #region DeviceID
        /// <summary>
        /// Getter for the DeviceID instance variable.
        /// Unique identifier of the processor on the system.
        /// </summary>
        public string DeviceID
        {
            get
            {
                return this.ManagementObject["DeviceID"] as string;
            }
            set
            {
                this.ManagementObject["DeviceID"] = value;
            }
        }
        #endregion
            
        #region ErrorCleared
        /// <summary>
        /// Getter for the ErrorCleared instance variable.
        /// 
        /// </summary>
        public bool? ErrorCleared
        {
            get
            {
                return this.ManagementObject["ErrorCleared"] as bool?;
            }
            set
            {
                this.ManagementObject["ErrorCleared"] = value;
            }
        }
        #endregion
            
        #region ErrorDescription
        /// <summary>
        /// Getter for the ErrorDescription instance variable.
        /// 
        /// </summary>
        public string ErrorDescription
        {
            get
            {
                return this.ManagementObject["ErrorDescription"] as string;
            }
            set
            {
                this.ManagementObject["ErrorDescription"] = value;
            }
        }
        #endregion
            
        #region ExtClock
        /// <summary>
        /// Getter for the ExtClock instance variable.
        /// 
        /// </summary>
        public uint? ExtClock
        {
            get
            {
                return this.ManagementObject["ExtClock"] as uint?;
            }
            set
            {
                this.ManagementObject["ExtClock"] = value;
            }
        }
        #endregion
            
        #region Family
        /// <summary>
        /// Getter for the Family instance variable.
        /// 
        /// </summary>
        public uint? Family
        {
            get
            {
                return ToNullableUInt32(this.ManagementObject["Family"]);
            }
            set
            {
                this.ManagementObject["Family"] = value;
            }
        }
        #endregion
            
        #region InstallDate
        /// <summary>
        /// Getter for the InstallDate instance variable.
        /// Date the object was installed. This property does not need a value to indicate that the object is installed.
        /// </summary>
        public DateTime? InstallDate
        {
            get
            {
                if (this.ManagementObject["InstallDate"] != null)
                    return ManagementDateTimeConverter.ToDateTime(this.ManagementObject["InstallDate"] as string);
                return null;
            }
            set
            {
                this.ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        #endregion
            
        #region L2CacheSize
        /// <summary>
        /// Getter for the L2CacheSize instance variable.
        /// 
        /// </summary>
        public uint? L2CacheSize
        {
            get
            {
                return this.ManagementObject["L2CacheSize"] as uint?;
            }
            set
            {
                this.ManagementObject["L2CacheSize"] = value;
            }
        }
        #endregion
            
        #region L2CacheSpeed
        /// <summary>
        /// Getter for the L2CacheSpeed instance variable.
        /// 
        /// </summary>
        public uint? L2CacheSpeed
        {
            get
            {
                return this.ManagementObject["L2CacheSpeed"] as uint?;
            }
            set
            {
                this.ManagementObject["L2CacheSpeed"] = value;
            }
        }
        #endregion
            
        #region L3CacheSize
        /// <summary>
        /// Getter for the L3CacheSize instance variable.
        /// 
        /// </summary>
        public uint? L3CacheSize
        {
            get
            {
                return this.ManagementObject["L3CacheSize"] as uint?;
            }
            set
            {
                this.ManagementObject["L3CacheSize"] = value;
            }
        }
        #endregion
            
        #region L3CacheSpeed
        /// <summary>
        /// Getter for the L3CacheSpeed instance variable.
        /// 
        /// </summary>
        public uint? L3CacheSpeed
        {
            get
            {
                return this.ManagementObject["L3CacheSpeed"] as uint?;
            }
            set
            {
                this.ManagementObject["L3CacheSpeed"] = value;
            }
        }
        #endregion
            
        #region LastErrorCode
        /// <summary>
        /// Getter for the LastErrorCode instance variable.
        /// Last error code reported by the logical device.
        /// </summary>
        public uint? LastErrorCode
        {
            get
            {
                return this.ManagementObject["LastErrorCode"] as uint?;
            }
            set
            {
                this.ManagementObject["LastErrorCode"] = value;
            }
        }
        #endregion
            
        #region Level
        /// <summary>
        /// Getter for the Level instance variable.
        /// 
        /// </summary>
        public uint? Level
        {
            get
            {
                return ToNullableUInt32(this.ManagementObject["Level"]);
            }
            set
            {
                this.ManagementObject["Level"] = value;
            }
        }
        #endregion
            
        #region LoadPercentage
        /// <summary>
        /// Getter for the LoadPercentage instance variable.
        /// 
        /// </summary>
        public uint? LoadPercentage
        {
            get
            {
                return ToNullableUInt32(this.ManagementObject["LoadPercentage"]);
            }
            set
            {
                this.ManagementObject["LoadPercentage"] = value;
            }
        }
        #endregion
            
        #region Manufacturer
        /// <summary>
        /// Getter for the Manufacturer instance variable.
        /// 
        /// </summary>
        public string Manufacturer
        {
            get
            {
                return this.ManagementObject["Manufacturer"] as string;
            }
            set
            {
                this.ManagementObject["Manufacturer"] = value;
            }
        }
        #endregion
            
        #region MaxClockSpeed
        /// <summary>
        /// Getter for the MaxClockSpeed instance variable.
        /// 
        /// </summary>
        public uint? MaxClockSpeed
        {
            get
            {
                return this.ManagementObject["MaxClockSpeed"] as uint?;
            }
            set
            {
                this.ManagementObject["MaxClockSpeed"] = value;
            }
        }
        #endregion
            
        #region Name
        /// <summary>
        /// Getter for the Name instance variable.
        /// Label by which the object is known.
        /// </summary>
        public string Name
        {
            get
            {
                return this.ManagementObject["Name"] as string;
            }
            set
            {
                this.ManagementObject["Name"] = value;
            }
        }
        #endregion
            
        #region NumberOfCores
        /// <summary>
        /// Getter for the NumberOfCores instance variable.
        /// 
        /// </summary>
        public uint? NumberOfCores
        {
            get
            {
                return this.ManagementObject["NumberOfCores"] as uint?;
            }
            set
            {
                this.ManagementObject["NumberOfCores"] = value;
            }
        }
        #endregion
            
        #region NumberOfLogicalProcessors
        /// <summary>
        /// Getter for the NumberOfLogicalProcessors instance variable.
        /// 
        /// </summary>
        public uint? NumberOfLogicalProcessors
        {
            get
            {
                return this.ManagementObject["NumberOfLogicalProcessors"] as uint?;
            }
            set
            {
                this.ManagementObject["NumberOfLogicalProcessors"] = value;
            }
        }
        #endregion
            
        #region OtherFamilyDescription
        /// <summary>
        /// Getter for the OtherFamilyDescription instance variable.
        /// 
        /// </summary>
        public string OtherFamilyDescription
        {
            get
            {
                return this.ManagementObject["OtherFamilyDescription"] as string;
            }
            set
            {
                this.ManagementObject["OtherFamilyDescription"] = value;
            }
        }
        #endregion
            
        #region PNPDeviceID
        /// <summary>
        /// Getter for the PNPDeviceID instance variable.
        /// 
        /// </summary>
        public string PNPDeviceID
        {
            get
            {
                return this.ManagementObject["PNPDeviceID"] as string;
            }
            set
            {
                this.ManagementObject["PNPDeviceID"] = value;
            }
        }
        #endregion
            
        #region PowerManagementCapabilities
        /// <summary>
        /// Getter for the PowerManagementCapabilities instance variable.
        /// </summary>
        public uint?[] PowerManagementCapabilities
        {
            get
            {
                return CIM_VolatileStorage.ToNullableUIntArray(this.ManagementObject["PowerManagementCapabilities"]);
            }
            set
            {
                this.ManagementObject["PowerManagementCapabilities"] = value;
            }
        }
        #endregion
            
        #region PowerManagementSupported
        /// <summary>
        /// Getter for the PowerManagementSupported instance variable.
        /// If TRUE, the device can change its power state.
        /// </summary>
        public bool? PowerManagementSupported
        {
            get
            {
                return this.ManagementObject["PowerManagementSupported"] as bool?;
            }
            set
            {
                this.ManagementObject["PowerManagementSupported"] = value;
            }
        }
        #endregion
            
        #region ProcessorId
        /// <summary>
        /// Getter for the ProcessorId instance variable.
        /// 
        /// </summary>
        public string ProcessorId
        {
            get
            {
                return this.ManagementObject["ProcessorId"] as string;
            }
            set
            {
                this.ManagementObject["ProcessorId"] = value;
            }
        }
        #endregion
            
        #region ProcessorType
        /// <summary>
        /// Getter for the ProcessorType instance variable.
        /// 
        /// </summary>
        public uint? ProcessorType
        {
            get
            {
                return ToNullableUInt32(this.ManagementObject["ProcessorType"]);
            }
            set
            {
                this.ManagementObject["ProcessorType"] = value;
            }
        }
        #endregion
            
        #region Revision
        /// <summary>
        /// Getter for the Revision instance variable.
        /// 
        /// </summary>
        public uint? Revision
        {
            get
            {
                return ToNullableUInt32(this.ManagementObject["Revision"]);
            }
            set
            {
                this.ManagementObject["Revision"] = value;
            }
        }
        #endregion
            
        #region Role
        /// <summary>
        /// Getter for the Role instance variable.
        /// Role that the processor currently represent within the computer system.
        /// </summary>
        public string Role
        {
            get
            {
                return this.ManagementObject["Role"] as string;
            }
            set
            {
                this.ManagementObject["Role"] = value;
            }
        }
        #endregion
            
        #region SecondLevelAddressTranslationExtensions
        /// <summary>
        /// Getter for the SecondLevelAddressTranslationExtensions instance variable.
        /// 
        /// </summary>
        public bool? SecondLevelAddressTranslationExtensions
        {
            get
            {
                return this.ManagementObject["SecondLevelAddressTranslationExtensions"] as bool?;
            }
            set
            {
                this.ManagementObject["SecondLevelAddressTranslationExtensions"] = value;
            }
        }
        #endregion
            
        #region SocketDesignation
        /// <summary>
        /// Getter for the SocketDesignation instance variable.
        /// 
        /// </summary>
        public string SocketDesignation
        {
            get
            {
                return this.ManagementObject["SocketDesignation"] as string;
            }
            set
            {
                this.ManagementObject["SocketDesignation"] = value;
            }
        }
        #endregion
            
        #region Status
        /// <summary>
        /// Getter for the Status instance variable.
        /// String that indicates the current status of the object. Various operational and nonoperational statuses can be defined.
        /// </summary>
        public string Status
        {
            get
            {
                return this.ManagementObject["Status"] as string;
            }
            set
            {
                this.ManagementObject["Status"] = value;
            }
        }
        #endregion
            
        #region StatusInfo
        /// <summary>
        /// Getter for the StatusInfo instance variable.
        /// State of the logical device. If this property does not apply to the logical device, the value 5 (Not Applicable) should be used.Values 1 (Other), 6 (Completed), and 7 (Power Save) are deprecated. In a future version of this MOF
        ///  file, they will be marked as 'Deprecated'.    
        /// </summary>
        public uint? StatusInfo
        {
            get
            {
                return ToNullableUInt32(this.ManagementObject["StatusInfo"]);
            }
            set
            {
                this.ManagementObject["StatusInfo"] = value;
            }
        }
        #endregion
            
        #region Stepping
        /// <summary>
        /// Getter for the Stepping instance variable.
        /// 
        /// </summary>
        public string Stepping
        {
            get
            {
                return this.ManagementObject["Stepping"] as string;
            }
            set
            {
                this.ManagementObject["Stepping"] = value;
            }
        }
        #endregion
            
        #region SystemCreationClassName
        /// <summary>
        /// Getter for the SystemCreationClassName instance variable.
        /// Scoping system's creation class name
        /// </summary>
        public string SystemCreationClassName
        {
            get
            {
                return this.ManagementObject["SystemCreationClassName"] as string;
            }
            set
            {
                this.ManagementObject["SystemCreationClassName"] = value;
            }
        }
        #endregion
            
        #region SystemName
        /// <summary>
        /// Getter for the SystemName instance variable.
        /// Scoping system's name.
        /// </summary>
        public string SystemName
        {
            get
            {
                return this.ManagementObject["SystemName"] as string;
            }
            set
            {
                this.ManagementObject["SystemName"] = value;
            }
        }
        #endregion
            
        #region UniqueId
        /// <summary>
        /// Getter for the UniqueId instance variable.
        /// 
        /// </summary>
        public string UniqueId
        {
            get
            {
                return this.ManagementObject["UniqueId"] as string;
            }
            set
            {
                this.ManagementObject["UniqueId"] = value;
            }
        }
        #endregion
            
        #region UpgradeMethod
        /// <summary>
        /// Getter for the UpgradeMethod instance variable.
        /// 
        /// </summary>
        public uint? UpgradeMethod
        {
            get
            {
                return ToNullableUInt32(this.ManagementObject["UpgradeMethod"]);
            }
            set
            {
                this.ManagementObject["UpgradeMethod"] = value;
            }
        }
        #endregion
            
        #region Version
        /// <summary>
        /// Getter for the Version instance variable.
        /// 
        /// </summary>
        public string Version
        {
            get
            {
                return this.ManagementObject["Version"] as string;
            }
            set
            {
                this.ManagementObject["Version"] = value;
            }
        }
        #endregion
            
        #region VirtualizationFirmwareEnabled
        /// <summary>
        /// Getter for the VirtualizationFirmwareEnabled instance variable.
        /// 
        /// </summary>
        public bool? VirtualizationFirmwareEnabled
        {
            get
            {
                return this.ManagementObject["VirtualizationFirmwareEnabled"] as bool?;
            }
            set
            {
                this.ManagementObject["VirtualizationFirmwareEnabled"] = value;
            }
        }
        #endregion
            
        #region VMMonitorModeExtensions
        /// <summary>
        /// Getter for the VMMonitorModeExtensions instance variable.
        /// 
        /// </summary>
        public bool? VMMonitorModeExtensions
        {
            get
            {
                return this.ManagementObject["VMMonitorModeExtensions"] as bool?;
            }
            set
            {
                this.ManagementObject["VMMonitorModeExtensions"] = value;
            }
        }
        #endregion
            
        #region VoltageCaps
        /// <summary>
        /// Getter for the VoltageCaps instance variable.
        /// 
        /// </summary>
        public uint? VoltageCaps
        {
            get
            {
                return this.ManagementObject["VoltageCaps"] as uint?;
            }
            set
            {
                this.ManagementObject["VoltageCaps"] = value;
            }
        }
        #endregion
            
        #endregion //end WMI Properties             

        #region Constructor
        public Win32_Processor(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        private static uint? ToNullableUInt32(object value)
        {
            return value == null ? (uint?)null : Convert.ToUInt32(value);
        }
        #endregion

        #region Static Methods

        public static IList<Win32_Processor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<Win32_Processor> results = new List<Win32_Processor>();

            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();

            string selectStatement = "select * from Win32_Processor";

            if (!string.IsNullOrEmpty(filter))
                selectStatement = selectStatement + " where " + filter;

            ObjectQuery q = new ObjectQuery(selectStatement);

            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection instances = searcher.Get())
                {
                    foreach (ManagementObject instance in instances)
                    {
                        results.Add(new Win32_Processor(instance));
                    }
                }
            }

            return results;
        }
        #endregion

        #region <Methods>
        // Method SetPowerState takes 2 input args: PowerState (uint32), Time (datetime), uint32 return value: ReturnValue

        public uint? SetPowerState(uint? PowerState, string Time)
        {
            var inParams = this.ManagementObject.GetMethodParameters("SetPowerState");
            inParams["PowerState"] = PowerState;
            inParams["Time"] = Time;
            var outParams = this.ManagementObject.InvokeMethod("SetPowerState", inParams, null);
            return outParams["ReturnValue"] as uint?;
        }
        // Method Reset takes no input args, uint32 return value: ReturnValue

        public uint? Reset()
        {
            var inParams = this.ManagementObject.GetMethodParameters("Reset");
            var outParams = this.ManagementObject.InvokeMethod("Reset", inParams, null);
            return outParams["ReturnValue"] as uint?;
        }
        #endregion //end Methods
    }
}
