using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class CIM_Sensor
    {
        #region WMI Properties

        public ManagementObject ManagementObject{ get; set; }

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
                return this.ManagementObject["Availability"] as uint?;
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
        /// 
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
                this.ManagementObject["InstallDate"] = value;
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
                return this.ManagementObject["StatusInfo"] as uint?;
            }
            set
            {
                this.ManagementObject["StatusInfo"] = value;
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
            
        #endregion //end WMI Properties             

        #region Constructor
        public CIM_Sensor(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        #endregion

        #region Static Methods

        public static IList<CIM_Sensor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<CIM_Sensor> results = new List<CIM_Sensor>();

            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();

            string selectStatement = "select * from CIM_Sensor";

            if (!string.IsNullOrEmpty(filter))
                selectStatement = selectStatement + " where " + filter;

            ObjectQuery q = new ObjectQuery(selectStatement);

            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject instance in searcher.Get())
            {
                results.Add(new CIM_Sensor(instance));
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
