using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// ManagementObject class for CIM_AggregatePExtent
    /// </summary>
    public class CIM_AggregatePExtent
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
            get { return (UInt32?)(ManagementObject["Access"] as UInt16?); }
            set { ManagementObject["Access"] = value; }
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
            get { return (UInt32?)(ManagementObject["Availability"] as UInt16?); }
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
        ///      Maximum length of value is 64.
        /// An address or other identifying information used to uniquely name the LogicalDevice.  
        /// 
        ///  Note: Because this property is required to make the instance of LogicalDevice unique, it is 
        ///  considered a Key property of the class, although the uniqueness may not be enforced. 
        ///   
        /// </remarks>
        public string DeviceID
        {
            get { return ManagementObject["DeviceID"] as string; }
            set { ManagementObject["DeviceID"] = value; }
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
            set { ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        /// <summary>
        /// Gets or sets LastErrorCode
        /// </summary>
        /// <remarks>
        /// Data that further defines the fault. For device management, the last observed Win32 error code reported by the device.  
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
        public string Purpose
        {
            get { return ManagementObject["Purpose"] as string; }
            set { ManagementObject["Purpose"] = value; }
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
            get { return (UInt32?)(ManagementObject["StatusInfo"] as UInt16?); }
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
        /// Gets or sets SystemName
        /// </summary>
        /// <remarks>
        ///      Key:
        ///   Maximum length of value is 64.
        /// The SystemName property indicates the scoping System's preferred name. How the name is obtained 
        /// is system-specific, but the property is populated with the name of the system on which this Service 
        /// is running. When SystemName is subclassed from ManagedSystemElement, it is commonly defined 
        /// as a Key. Services typically either run within the OperatingSystem context, or in the context of a 
        /// specific Device or HardwareElement. 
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
        /// CIM_AggregatePExtent constructor
        /// </summary>
        /// <param name="obj">Already exsisting ManagementObject</param>
        public CIM_AggregatePExtent(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        #endregion

        #region GetInstances/GetInstance

        /// <summary>
        /// Returns a list of CIM_AggregatePExtent on a target system.
        /// </summary>
        /// <param name="computerName">computerName</param>
        /// <param name="filter">Filter to apply to the WMI query (where clause)</param>
        /// <param name="connectTimeout">WMI query connect timeout</param>
        /// <returns>List of CIM_AggregatePExtent</returns>
        public static IList<CIM_AggregatePExtent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<CIM_AggregatePExtent>();
            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            scope.Connect();

            var queryStr = @"select * from CIM_AggregatePExtent";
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
                        results.Add(new CIM_AggregatePExtent(mo));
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
        ///      You can use SetPowerState to put a logical device into various power states, such as 
        /// sleep mode, powered off, or full-powered state. Not all logical devices support this method. 
        /// CIM_PowerManagementCapabilities specifies the power management 
        /// capabilities of a logical device. CIM_PowerManagementEvent occurs when 
        /// a power management event happens. CIM_ComputerSystem and CIM_Battery indicate 
        /// that a computer system or a battery on a computer system has a power management capability. 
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
        ///      You can use the Reset method to reboot and reset a device. Before a client calls Reset, it should 
        /// call SetPowerState to ensure the logical device is in a proper power mode. A normal reset 
        /// returns a device's state to its initial run-time state. Devices can also be placed into diagnostic 
        /// states and other states for testing and debugging. Not all logical devices support this state. 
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
