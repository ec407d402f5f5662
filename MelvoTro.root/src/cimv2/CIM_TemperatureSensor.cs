namespace MelvoTro.root.cimv2
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Management;

    #endregion

    /// <summary>
    ///     CIM_TemperatureSensor
    /// </summary>
    public class CIM_TemperatureSensor
    {
        /// <summary>
        ///     Management Object
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        ///     Accuracy
        /// </summary>
        public int? Accuracy
        {
            get { return ManagementObject["Accuracy"] as int?; }
            set { ManagementObject["Accuracy"] = value; }
        }

        /// <summary>
        ///     Availability
        /// </summary>
        public uint? Availability
        {
            get { return ManagementObject["Availability"] as uint?; }
            set { ManagementObject["Availability"] = value; }
        }

        /// <summary>
        ///     Caption
        /// </summary>
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        /// <summary>
        ///     ConfigManagerErrorCode
        /// </summary>
        public uint? ConfigManagerErrorCode
        {
            get { return ManagementObject["ConfigManagerErrorCode"] as uint?; }
            set { ManagementObject["ConfigManagerErrorCode"] = value; }
        }

        /// <summary>
        ///     ConfigManagerUserConfig
        /// </summary>
        public bool? ConfigManagerUserConfig
        {
            get { return ManagementObject["ConfigManagerUserConfig"] as bool?; }
            set { ManagementObject["ConfigManagerUserConfig"] = value; }
        }

        /// <summary>
        ///     CreationClassName
        /// </summary>
        public string CreationClassName
        {
            get { return ManagementObject["CreationClassName"] as string; }
            set { ManagementObject["CreationClassName"] = value; }
        }

        /// <summary>
        ///     CurrentReading
        /// </summary>
        public int? CurrentReading
        {
            get { return ManagementObject["CurrentReading"] as int?; }
            set { ManagementObject["CurrentReading"] = value; }
        }

        /// <summary>
        ///     Description
        /// </summary>
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>
        ///     DeviceID
        /// </summary>
        public string DeviceID
        {
            get { return ManagementObject["DeviceID"] as string; }
            set { ManagementObject["DeviceID"] = value; }
        }

        /// <summary>
        ///     ErrorCleared
        /// </summary>
        public bool? ErrorCleared
        {
            get { return ManagementObject["ErrorCleared"] as bool?; }
            set { ManagementObject["ErrorCleared"] = value; }
        }

        /// <summary>
        ///     ErrorDescription
        /// </summary>
        public string ErrorDescription
        {
            get { return ManagementObject["ErrorDescription"] as string; }
            set { ManagementObject["ErrorDescription"] = value; }
        }

        /// <summary>
        ///     InstallDate
        /// </summary>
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

        /// <summary>
        ///     IsLinear
        /// </summary>
        public bool? IsLinear
        {
            get { return ManagementObject["IsLinear"] as bool?; }
            set { ManagementObject["IsLinear"] = value; }
        }

        /// <summary>
        ///     LastErrorCode
        /// </summary>
        public uint? LastErrorCode
        {
            get { return ManagementObject["LastErrorCode"] as uint?; }
            set { ManagementObject["LastErrorCode"] = value; }
        }

        /// <summary>
        ///     LowerThresholdCritical
        /// </summary>
        public int? LowerThresholdCritical
        {
            get { return ManagementObject["LowerThresholdCritical"] as int?; }
            set { ManagementObject["LowerThresholdCritical"] = value; }
        }

        /// <summary>
        ///     LowerThresholdFatal
        /// </summary>
        public int? LowerThresholdFatal
        {
            get { return ManagementObject["LowerThresholdFatal"] as int?; }
            set { ManagementObject["LowerThresholdFatal"] = value; }
        }

        /// <summary>
        ///     LowerThresholdNonCritical
        /// </summary>
        public int? LowerThresholdNonCritical
        {
            get { return ManagementObject["LowerThresholdNonCritical"] as int?; }
            set { ManagementObject["LowerThresholdNonCritical"] = value; }
        }

        /// <summary>
        ///     MaxReadable
        /// </summary>
        public int? MaxReadable
        {
            get { return ManagementObject["MaxReadable"] as int?; }
            set { ManagementObject["MaxReadable"] = value; }
        }

        /// <summary>
        ///     MinReadable
        /// </summary>
        public int? MinReadable
        {
            get { return ManagementObject["MinReadable"] as int?; }
            set { ManagementObject["MinReadable"] = value; }
        }

        /// <summary>
        ///     Name
        /// </summary>
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>
        ///     NominalReading
        /// </summary>
        public int? NominalReading
        {
            get { return ManagementObject["NominalReading"] as int?; }
            set { ManagementObject["NominalReading"] = value; }
        }

        /// <summary>
        ///     NormalMax
        /// </summary>
        public int? NormalMax
        {
            get { return ManagementObject["NormalMax"] as int?; }
            set { ManagementObject["NormalMax"] = value; }
        }

        /// <summary>
        ///     NormalMin
        /// </summary>
        public int? NormalMin
        {
            get { return ManagementObject["NormalMin"] as int?; }
            set { ManagementObject["NormalMin"] = value; }
        }

        /// <summary>
        ///     PNPDeviceID
        /// </summary>
        public string PNPDeviceID
        {
            get { return ManagementObject["PNPDeviceID"] as string; }
            set { ManagementObject["PNPDeviceID"] = value; }
        }

        /// <summary>
        ///     PowerManagementCapabilities
        /// </summary>
        public uint?[] PowerManagementCapabilities
        {
            get { return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]); }
            set { ManagementObject["PowerManagementCapabilities"] = value; }
        }

        /// <summary>
        ///     PowerManagementSupported
        /// </summary>
        public bool? PowerManagementSupported
        {
            get { return ManagementObject["PowerManagementSupported"] as bool?; }
            set { ManagementObject["PowerManagementSupported"] = value; }
        }

        /// <summary>
        ///     Resolution
        /// </summary>
        public uint? Resolution
        {
            get { return ManagementObject["Resolution"] as uint?; }
            set { ManagementObject["Resolution"] = value; }
        }

        /// <summary>
        ///     Status
        /// </summary>
        public string Status
        {
            get { return ManagementObject["Status"] as string; }
            set { ManagementObject["Status"] = value; }
        }

        /// <summary>
        ///     StatusInfo
        /// </summary>
        public uint? StatusInfo
        {
            get { return ManagementObject["StatusInfo"] as uint?; }
            set { ManagementObject["StatusInfo"] = value; }
        }

        /// <summary>
        ///     SystemCreationClassName
        /// </summary>
        public string SystemCreationClassName
        {
            get { return ManagementObject["SystemCreationClassName"] as string; }
            set { ManagementObject["SystemCreationClassName"] = value; }
        }

        /// <summary>
        ///     SystemName
        /// </summary>
        public string SystemName
        {
            get { return ManagementObject["SystemName"] as string; }
            set { ManagementObject["SystemName"] = value; }
        }

        /// <summary>
        ///     Tolerance
        /// </summary>
        public int? Tolerance
        {
            get { return ManagementObject["Tolerance"] as int?; }
            set { ManagementObject["Tolerance"] = value; }
        }

        /// <summary>
        ///     UpperThresholdCritical
        /// </summary>
        public int? UpperThresholdCritical
        {
            get { return ManagementObject["UpperThresholdCritical"] as int?; }
            set { ManagementObject["UpperThresholdCritical"] = value; }
        }

        /// <summary>
        ///     UpperThresholdFatal
        /// </summary>
        public int? UpperThresholdFatal
        {
            get { return ManagementObject["UpperThresholdFatal"] as int?; }
            set { ManagementObject["UpperThresholdFatal"] = value; }
        }

        /// <summary>
        ///     UpperThresholdNonCritical
        /// </summary>
        public int? UpperThresholdNonCritical
        {
            get { return ManagementObject["UpperThresholdNonCritical"] as int?; }
            set { ManagementObject["UpperThresholdNonCritical"] = value; }
        }

        /// <summary>
        ///     Constructor to create a CIM_TemperatureSensor Instance
        /// </summary>
        /// <param name="obj">Accepts a Management Object.</param>
        public CIM_TemperatureSensor(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        ///     Creates a collection of CIM_TemperatureSensor Instances
        /// </summary>
        /// <param name="computerName">Accepts a computer name to create a new management scope.</param>
        /// <param name="filter"> Accepts a partial filter string of objects to retrieve from computer</param>
        /// <returns>If no Parameters are passed, the default method is used.</returns>
        public static IList<CIM_TemperatureSensor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<CIM_TemperatureSensor>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            var str = "select * from CIM_TemperatureSensor";
            if (!string.IsNullOrEmpty(filter))
            {
                str = str + " where " + filter;
            }

            var queryObject = new ObjectQuery(str);

            var searchObject = new ManagementObjectSearcher(scope, queryObject);
            searchObject.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject managementObject in searchObject.Get())
                instances.Add(new CIM_TemperatureSensor(managementObject));

            return instances;
        }

        /// <summary>
        ///     Requests a change in a device's power state (defined in the Device Management document of
        ///     the Power Profile). Power State values can be 1, "Full Power"; 2, "Power Save - Low Power Mode"; 3, "Power Save -
        ///     Standby"; 4, "Power Save - Unknown"; or 5, "Power Cycle". A power cycle is equivalent to
        ///     turning the device off and then back on. The Power State parameter can also be 16,
        ///     "Power Save - Warning", if the warning capability bit in the PowerManagementCapabilities
        ///     property is set. A power setting of 16 has special meaning and is intended for use just
        ///     prior to the device's shut down due to power discharge. This transition is not a request
        ///     that such a low power shutdown occur, as this action is reserved to the Operating System
        ///     to direct. Instead, the action is a message to the device that it is about to be shut
        ///     down - an opportunity to cache some data or flush a buffer before the shut down. A power
        ///     setting of 16 can only be set. It cannot be requested as a power state and does not
        ///     become the reported power state. If the transition is to the Power Cycle power state, the
        ///     shut down is delayed as specified in the Time parameter. The Time method parameter
        ///     defines when the power transition should occur. Legal values are specified in Date and
        ///     Time document of the Power Profile. Returns a value of 0 if successful, 1 if the request
        ///     is not supported, and any other number to indicate an error.  In a subclass, the set of
        ///     possible return codes could be specified using a ValueMap qualifier on the method. The
        ///     strings to which the ValueMap contents are 'translated' may also be specified in the
        ///     subclass as a Values array qualifier.   
        /// </summary>
        public uint? SetPowerState(uint? PowerState, string Time)
        {
            var inParams = ManagementObject.GetMethodParameters("SetPowerState");
            inParams["PowerState"] = PowerState;
            inParams["Time"] = Time;
            
            var outParams = ManagementObject.InvokeMethod("SetPowerState", inParams, null);
            return outParams["ReturnValue"] as uint?;
        }

        /// <summary>
        ///     Resets the sensor. Returns 0 if successful.
        /// </summary>
        public uint? Reset()
        {
            var inParams = ManagementObject.GetMethodParameters("Reset");
            var outParams = ManagementObject.InvokeMethod("Reset", inParams, null);
            return outParams["ReturnValue"] as uint?;
        }
    }
}
