using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    // *********************************************************************
    // WMI Class : Win32_CurrentProbe
    // *********************************************************************
    // Represents the properties of a current monitoring probe.
    public class Win32_CurrentProbe
    {
        #region Properties

        // Wrapped WMI object
        public ManagementObject ManagementObject { get; set; }

        public int? Accuracy
        {
            get { return ManagementObject["Accuracy"] as int?; }
            set { ManagementObject["Accuracy"] = value; }
        }

        public UInt32? Availability
        {
            get { return ManagementObject["Availability"] as UInt32?; }
            set { ManagementObject["Availability"] = value; }
        }

        // Short description of an object (a one-line string).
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

        // Time-dependent value indicating the property being monitored.
        public int? CurrentReading
        {
            get { return ManagementObject["CurrentReading"] as int?; }
            set { ManagementObject["CurrentReading"] = value; }
        }

        // Description of the object.
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        // Opaque identifier of a sensor within the probed system.  It is platform specific in whether it may be reused or not.
        public string DeviceID
        {
            get { return ManagementObject["DeviceID"] as string; }
            set { ManagementObject["DeviceID"] = value; }
        }

        // If True, this error/problem is no longer occurring.
        public bool? ErrorCleared
        {
            get { return ManagementObject["ErrorCleared"] as bool?; }
            set { ManagementObject["ErrorCleared"] = value; }
        }

        // Additional data, in free-form text format, about the error/problem reported by the probes.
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

        // If True, the sensor is linear over its dynamic range.
        public bool? IsLinear
        {
            get { return ManagementObject["IsLinear"] as bool?; }
            set { ManagementObject["IsLinear"] = value; }
        }

        // Last error code reported on the logical device.
        public UInt32? LastErrorCode
        {
            get { return ManagementObject["LastErrorCode"] as UInt32?; }
            set { ManagementObject["LastErrorCode"] = value; }
        }

        // Setting of the lower threshold, non-recoverable, that denotes a critical hardware condition.
        public int? LowerThresholdCritical
        {
            get { return ManagementObject["LowerThresholdCritical"] as int?; }
            set { ManagementObject["LowerThresholdCritical"] = value; }
        }

        // Setting of the lower threshold, unrecoverable, that denotes a fatal hardware condition.
        public int? LowerThresholdFatal
        {
            get { return ManagementObject["LowerThresholdFatal"] as int?; }
            set { ManagementObject["LowerThresholdFatal"] = value; }
        }

        // Setting of the lower threshold, non-critical, that denotes a hardware condition that is not immediately threatening to the continued operation or integrity of the managed entity.
        public int? LowerThresholdNonCritical
        {
            get { return ManagementObject["LowerThresholdNonCritical"] as int?; }
            set { ManagementObject["LowerThresholdNonCritical"] = value; }
        }

        // Maximum measurable value for the sensed element. This value is an absolute value in the same units as Accuracy, CurrentReading, NominalReading, NormalMax, NormalMin, Resolution, or Tolerance.
        public int? MaxReadable
        {
            get { return ManagementObject["MaxReadable"] as int?; }
            set { ManagementObject["MaxReadable"] = value; }
        }

        // Minimum measurable value for the sensed element. The value is an absolute value in the same units as Accuracy, CurrentReading, NominalReading, NormalMax, NormalMin, Resolution, or Tolerance.
        public int? MinReadable
        {
            get { return ManagementObject["MinReadable"] as int?; }
            set { ManagementObject["MinReadable"] = value; }
        }

        // Label by which the object is known.
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        // Time-dependent value considered to be normal. This value is in the same units as Resolution.
        public int? NominalReading
        {
            get { return ManagementObject["NominalReading"] as int?; }
            set { ManagementObject["NominalReading"] = value; }
        }

        // Maximum value that the probe can read in the Normal state.
        public int? NormalMax
        {
            get { return ManagementObject["NormalMax"] as int?; }
            set { ManagementObject["NormalMax"] = value; }
        }

        // Minimum value that the probe can read in the Normal state.
        public int? NormalMin
        {
            get { return ManagementObject["NormalMin"] as int?; }
            set { ManagementObject["NormalMin"] = value; }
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

        public UInt32? Resolution
        {
            get { return ManagementObject["Resolution"] as UInt32?; }
            set { ManagementObject["Resolution"] = value; }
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

        // Accepted setting for variation from the NominalReading that can occur during normal operation. In the same units as Resolution.
        public int? Tolerance
        {
            get { return ManagementObject["Tolerance"] as int?; }
            set { ManagementObject["Tolerance"] = value; }
        }

        // Setting of the upper threshold, non-recoverable, that denotes a critical hardware condition.
        public int? UpperThresholdCritical
        {
            get { return ManagementObject["UpperThresholdCritical"] as int?; }
            set { ManagementObject["UpperThresholdCritical"] = value; }
        }

        // Setting of the upper threshold, unrecoverable, that denotes a fatal hardware condition.
        public int? UpperThresholdFatal
        {
            get { return ManagementObject["UpperThresholdFatal"] as int?; }
            set { ManagementObject["UpperThresholdFatal"] = value; }
        }

        // Setting of the upper threshold, non-critical, that denotes a hardware condition that is not immediately threatening to the continued operation or integrity of the managed entity.
        public int? UpperThresholdNonCritical
        {
            get { return ManagementObject["UpperThresholdNonCritical"] as int?; }
            set { ManagementObject["UpperThresholdNonCritical"] = value; }
        }
        #endregion

        #region Constructors

        public Win32_CurrentProbe(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #endregion

        #region Methods

        public static IList<Win32_CurrentProbe> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<Win32_CurrentProbe>();
            var wmiScope = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
            wmiScope.Connect();
            var wmiQuery = $"select * from Win32_CurrentProbe";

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
                collection.Add(new Win32_CurrentProbe(item));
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
