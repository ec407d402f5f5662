using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    // *********************************************************************
    // WMI Class : Win32_Bus
    // *********************************************************************
    // Represents the physical connections between a device and the rest of the hardware (including its connections to the rest of the hardware).
    public class Win32_Bus
    {
        #region Properties

        // Wrapped WMI object
        public ManagementObject ManagementObject { get; set; }

        public UInt32? Availability
        {
            get { return ManagementObject["Availability"] as UInt32?; }
            set { ManagementObject["Availability"] = value; }
        }

        // Represents the instance number of a peripheral bus.
        public UInt32? BusNum
        {
            get { return ManagementObject["BusNum"] as UInt32?; }
            set { ManagementObject["BusNum"] = value; }
        }

        // Represents one of the standard bus types.
        public UInt32? BusType
        {
            get { return ManagementObject["BusType"] as UInt32?; }
            set { ManagementObject["BusType"] = value; }
        }

        // Short description of the object--a one-line string.
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        // Win32 Configuration Manager error code.
        public UInt32? ConfigManagerErrorCode
        {
            get { return ManagementObject["ConfigManagerErrorCode"] as UInt32?; }
            set { ManagementObject["ConfigManagerErrorCode"] = value; }
        }

        // If True, the device is using a user-defined configuration.
        public bool? ConfigManagerUserConfig
        {
            get { return ManagementObject["ConfigManagerUserConfig"] as bool?; }
            set { ManagementObject["ConfigManagerUserConfig"] = value; }
        }

        public string CreationClassName
        {
            get { return ManagementObject["CreationClassName"] as string; }
            set { ManagementObject["CreationClassName"] = value; }
        }

        // Description of the object.
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        // Unique identifier of the bus.
        public string DeviceID
        {
            get { return ManagementObject["DeviceID"] as string; }
            set { ManagementObject["DeviceID"] = value; }
        }

        // If True, the error reported in LastErrorCode is now cleared.
        public bool? ErrorCleared
        {
            get { return ManagementObject["ErrorCleared"] as bool?; }
            set { ManagementObject["ErrorCleared"] = value; }
        }

        // More information about the error recorded in LastErrorCode, and information about any corrective actions that may be taken.
        public string ErrorDescription
        {
            get { return ManagementObject["ErrorDescription"] as string; }
            set { ManagementObject["ErrorDescription"] = value; }
        }

        // Indicates when the object was installed. Lack of a value does not indicate that the object is not installed.
        public DateTime? InstallDate
        {
            get
            {
                if (ManagementObject["InstallDate"] != null)
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
                }

                return null;
            }
            set { ManagementObject["InstallDate"] = value; }
        }

        // Last error code reported on the logical device.
        public UInt32? LastErrorCode
        {
            get { return ManagementObject["LastErrorCode"] as UInt32?; }
            set { ManagementObject["LastErrorCode"] = value; }
        }

        // Label by which the object is known.
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        // Windows Plug and Play device identifier of the logical device.
        public string PNPDeviceID
        {
            get { return ManagementObject["PNPDeviceID"] as string; }
            set { ManagementObject["PNPDeviceID"] = value; }
        }

        public UInt32?[] PowerManagementCapabilities
        {
            get { return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]); }
            set { ManagementObject["PowerManagementCapabilities"] = value; }
        }

        public bool? PowerManagementSupported
        {
            get { return ManagementObject["PowerManagementSupported"] as bool?; }
            set { ManagementObject["PowerManagementSupported"] = value; }
        }

        // String indicating the current status of the object. Various operational and non-operational statuses are defined. Operational statuses are "OK", "Degraded", and "Pred Fail" (an element, such as a SMART-enabled hard disk drive, may be functioning properly but predicting a failure in the near future). Non-operational statuses are "Error", "Starting", "Stopping", and "Service". The latter, "Service", could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither "OK" nor in one of the other states.
        public string Status
        {
            get { return ManagementObject["Status"] as string; }
            set { ManagementObject["Status"] = value; }
        }

        // State of the logical device. If this property does not apply to the logical device, the value 5 (Not Applicable) should be used.
        public UInt32? StatusInfo
        {
            get { return ManagementObject["StatusInfo"] as UInt32?; }
            set { ManagementObject["StatusInfo"] = value; }
        }

        public string SystemCreationClassName
        {
            get { return ManagementObject["SystemCreationClassName"] as string; }
            set { ManagementObject["SystemCreationClassName"] = value; }
        }

        public string SystemName
        {
            get { return ManagementObject["SystemName"] as string; }
            set { ManagementObject["SystemName"] = value; }
        }
        #endregion

        #region Constructors

        public Win32_Bus(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #endregion

        #region Methods

        public static IList<Win32_Bus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<Win32_Bus>();
            var wmiScope = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
            wmiScope.Connect();
            var wmiQuery = $"select * from Win32_Bus";

            if (!String.IsNullOrEmpty(filter))
            {
                wmiQuery += $" where {filter}";
            }

            var searcher = new ManagementObjectSearcher(wmiScope, new ObjectQuery(wmiQuery))
                           {
                               Options =
                               {
                                   Timeout = new TimeSpan(0, connectTimeout, 0)
                               }
                           };

            foreach (ManagementObject item in searcher.Get())
            {
                collection.Add(new Win32_Bus(item));
            }

            return collection;
        }

        // Requests a change of the power state of a device.
        public UInt32? SetPowerState(UInt32? PowerState, string Time)
        {
            var inParameters = ManagementObject.GetMethodParameters("SetPowerState");
            inParameters["PowerState"] = PowerState;
            inParameters["Time"] = Time;
            var outParameters = ManagementObject.InvokeMethod("SetPowerState", inParameters, null);

            return outParameters["ReturnValue"] as UInt32?;
        }

        // Resets the device.
        public UInt32? Reset()
        {
            var inParameters = ManagementObject.GetMethodParameters("Reset");
            var outParameters = ManagementObject.InvokeMethod("Reset", inParameters, null);

            return outParameters["ReturnValue"] as UInt32?;
        }

        #endregion
    }
}
