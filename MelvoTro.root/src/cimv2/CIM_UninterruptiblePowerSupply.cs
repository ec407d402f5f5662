/*
 * Wraps one WMI CIM_UninterruptiblePowerSupply instance from root\cimv2 in a typed class. Each
 * property maps one named WMI value through the wrapped ManagementObject's indexer. Getters use as
 * casts that turn absent or differently typed values into null, and setters write values straight
 * back into the in-memory object. GetInstances connects to a computer, runs a select with an
 * optional where clause and wraps each match. SetPowerState and Reset invoke the WMI methods of
 * those names and return their ReturnValue, and all of it depends on ManagementObject having been
 * set, usually by the constructor.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    /// <summary>
    /// Holds no data of its own, so every property value lives in the wrapped ManagementObject and
    /// is shared with anything else that holds the same object.
    /// </summary>
    public class CIM_UninterruptiblePowerSupply
    {

        /// <summary>
        /// Used by every member. A null value makes each of them throw NullReferenceException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public uint? ActiveInputVoltage
        {
            get
            {
                // Reads the value as uint?. Null comes back when the value is unset or boxed as
                // any other type, since as does no numeric conversion.
                return ManagementObject["ActiveInputVoltage"] as uint?;
            }
            set {
                // Changes only the in-memory object, like every setter here. The class has no Put
                // call, so writes are not committed to WMI by this code.
                ManagementObject["ActiveInputVoltage"] = value;
            }
        }

        public uint? Availability
        {
            get
            {
                // Uses a direct uint? cast, with the null rule described for ActiveInputVoltage.
                return ManagementObject["Availability"] as uint?;
            }
            set {
                ManagementObject["Availability"] = value;
            }
        }

        public string Caption
        {
            get
            {
                return ManagementObject["Caption"] as string;
            }
            set {
                ManagementObject["Caption"] = value;
            }
        }

        public uint? ConfigManagerErrorCode
        {
            get
            {
                return ManagementObject["ConfigManagerErrorCode"] as uint?;
            }
            set {
                ManagementObject["ConfigManagerErrorCode"] = value;
            }
        }

        public bool? ConfigManagerUserConfig
        {
            get
            {
                // Returns null when the value is unset or not a boxed bool.
                return ManagementObject["ConfigManagerUserConfig"] as bool?;
            }
            set {
                ManagementObject["ConfigManagerUserConfig"] = value;
            }
        }

        public string CreationClassName
        {
            get
            {
                return ManagementObject["CreationClassName"] as string;
            }
            set {
                ManagementObject["CreationClassName"] = value;
            }
        }

        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }
            set {
                ManagementObject["Description"] = value;
            }
        }

        public string DeviceID
        {
            get
            {
                return ManagementObject["DeviceID"] as string;
            }
            set {
                ManagementObject["DeviceID"] = value;
            }
        }

        public bool? ErrorCleared
        {
            get
            {
                return ManagementObject["ErrorCleared"] as bool?;
            }
            set {
                ManagementObject["ErrorCleared"] = value;
            }
        }

        public string ErrorDescription
        {
            get
            {
                return ManagementObject["ErrorDescription"] as string;
            }
            set {
                ManagementObject["ErrorDescription"] = value;
            }
        }

        public uint? EstimatedChargeRemaining
        {
            get
            {
                // Read as uint?, so a value stored under another numeric type comes back as null,
                // not converted.
                return ManagementObject["EstimatedChargeRemaining"] as uint?;
            }
            set {
                ManagementObject["EstimatedChargeRemaining"] = value;
            }
        }

        public uint? EstimatedRunTime
        {
            get
            {
                // Follows the same uint? reading rule as EstimatedChargeRemaining.
                return ManagementObject["EstimatedRunTime"] as uint?;
            }
            set {
                ManagementObject["EstimatedRunTime"] = value;
            }
        }

        public System.DateTime? InstallDate
        {
            get
            {
                // Returns null for a null value and otherwise parses the stored DMTF date-time
                // string with ManagementDateTimeConverter.ToDateTime.
                return ManagementObject["InstallDate"] == null ? (System.DateTime?)null : (System.DateTime?)(ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string));
            }
            set {
                // Null clears the property. Any other value is first formatted as a DMTF date-time
                // string, so a later get can parse it back.
                ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }

        public bool? IsSwitchingSupply
        {
            get
            {
                // Returns null unless the stored value is a boxed bool.
                return ManagementObject["IsSwitchingSupply"] as bool?;
            }
            set {
                ManagementObject["IsSwitchingSupply"] = value;
            }
        }

        public uint? LastErrorCode
        {
            get
            {
                return ManagementObject["LastErrorCode"] as uint?;
            }
            set {
                ManagementObject["LastErrorCode"] = value;
            }
        }

        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set {
                ManagementObject["Name"] = value;
            }
        }

        public string PNPDeviceID
        {
            get
            {
                return ManagementObject["PNPDeviceID"] as string;
            }
            set {
                ManagementObject["PNPDeviceID"] = value;
            }
        }

        public uint?[] PowerManagementCapabilities
        {
            get
            {
                // Conversion of the array is delegated to CIM_VolatileStorage.ToNullableUIntArray.
                return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]);
            }
            set {
                ManagementObject["PowerManagementCapabilities"] = value;
            }
        }

        public bool? PowerManagementSupported
        {
            get
            {
                return ManagementObject["PowerManagementSupported"] as bool?;
            }
            set {
                ManagementObject["PowerManagementSupported"] = value;
            }
        }

        public uint? Range1InputFrequencyHigh
        {
            get
            {
                // Each of the Range1 and Range2 high and low values is read on its own as uint?,
                // and none of these getters compares a low value against its high value.
                return ManagementObject["Range1InputFrequencyHigh"] as uint?;
            }
            set {
                ManagementObject["Range1InputFrequencyHigh"] = value;
            }
        }

        public uint? Range1InputFrequencyLow
        {
            get
            {
                return ManagementObject["Range1InputFrequencyLow"] as uint?;
            }
            set {
                ManagementObject["Range1InputFrequencyLow"] = value;
            }
        }

        public uint? Range1InputVoltageHigh
        {
            get
            {
                return ManagementObject["Range1InputVoltageHigh"] as uint?;
            }
            set {
                ManagementObject["Range1InputVoltageHigh"] = value;
            }
        }

        public uint? Range1InputVoltageLow
        {
            get
            {
                return ManagementObject["Range1InputVoltageLow"] as uint?;
            }
            set {
                ManagementObject["Range1InputVoltageLow"] = value;
            }
        }

        public uint? Range2InputFrequencyHigh
        {
            get
            {
                // The Range2 values use the same uint? casts as the Range1 group above.
                return ManagementObject["Range2InputFrequencyHigh"] as uint?;
            }
            set {
                ManagementObject["Range2InputFrequencyHigh"] = value;
            }
        }

        public uint? Range2InputFrequencyLow
        {
            get
            {
                return ManagementObject["Range2InputFrequencyLow"] as uint?;
            }
            set {
                ManagementObject["Range2InputFrequencyLow"] = value;
            }
        }

        public uint? Range2InputVoltageHigh
        {
            get
            {
                return ManagementObject["Range2InputVoltageHigh"] as uint?;
            }
            set {
                ManagementObject["Range2InputVoltageHigh"] = value;
            }
        }

        public uint? Range2InputVoltageLow
        {
            get
            {
                return ManagementObject["Range2InputVoltageLow"] as uint?;
            }
            set {
                ManagementObject["Range2InputVoltageLow"] = value;
            }
        }

        public uint? RemainingCapacityStatus
        {
            get
            {
                // Read as uint?, so only a boxed uint gives a number.
                return ManagementObject["RemainingCapacityStatus"] as uint?;
            }
            set {
                ManagementObject["RemainingCapacityStatus"] = value;
            }
        }

        public string Status
        {
            get
            {
                return ManagementObject["Status"] as string;
            }
            set {
                ManagementObject["Status"] = value;
            }
        }

        public uint? StatusInfo
        {
            get
            {
                // Uses a direct uint? cast, with the null rules of the other uint? getters.
                return ManagementObject["StatusInfo"] as uint?;
            }
            set {
                ManagementObject["StatusInfo"] = value;
            }
        }

        public string SystemCreationClassName
        {
            get
            {
                return ManagementObject["SystemCreationClassName"] as string;
            }
            set {
                ManagementObject["SystemCreationClassName"] = value;
            }
        }

        public string SystemName
        {
            get
            {
                return ManagementObject["SystemName"] as string;
            }
            set {
                ManagementObject["SystemName"] = value;
            }
        }

        public uint? TimeOnBackup
        {
            get
            {
                // Read as uint?, with null returned when the value is unset or stored as another
                // type.
                return ManagementObject["TimeOnBackup"] as uint?;
            }
            set {
                ManagementObject["TimeOnBackup"] = value;
            }
        }

        public uint? TotalOutputPower
        {
            get
            {
                // Follows the same uint? reading rule as TimeOnBackup.
                return ManagementObject["TotalOutputPower"] as uint?;
            }
            set {
                ManagementObject["TotalOutputPower"] = value;
            }
        }

        public uint? TypeOfRangeSwitching
        {
            get
            {
                // Read the same way, as a plain uint? cast of the stored value.
                return ManagementObject["TypeOfRangeSwitching"] as uint?;
            }
            set {
                ManagementObject["TypeOfRangeSwitching"] = value;
            }
        }

        /// <summary>
        /// Use <see cref="CIM_UninterruptiblePowerSupply.GetInstances(string, string, int)"/> to retrieve a collection of CIM_UninterruptiblePowerSupply objects
        /// </summary>
        public CIM_UninterruptiblePowerSupply(System.Management.ManagementObject obj)
        {
            // Keeps the given object without checking that it is non-null or that its WMI class
            // matches.
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of CIM_UninterruptiblePowerSupply instances
        /// </summary>
        /// <param name="computerName">Name of the computer, or . (local)</param>
        /// <param name="filter">Filter collection by propert=value pair</param>
        /// <param name="connectTimeout">Length of time to wait for server response</param>
        /// <returns>Collection of CIM_UninterruptiblePowerSupply objects</returns>
        public static IList<CIM_UninterruptiblePowerSupply> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<CIM_UninterruptiblePowerSupply>();
            // The default computer name "." gives the path \\.\root\cimv2, and a name such as HOST
            // gives \\HOST\root\cimv2. Connect opens the scope before any query is built.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();


            // Selects every property of every instance of CIM_UninterruptiblePowerSupply.
            var oQuery = "select * from CIM_UninterruptiblePowerSupply";

            // A null or empty filter leaves the query as it is. Any other text is appended after
            // where unchanged, so DeviceID='X' gives select * from CIM_UninterruptiblePowerSupply
            // where DeviceID='X'.
            if(!string.IsNullOrEmpty(filter))
            {
                oQuery = oQuery + " where " + filter;
            } 

            ObjectQuery query = new ObjectQuery(oQuery);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // connectTimeout fills the minutes slot of TimeSpan, so the default 20 means a
                // 20-minute limit on the search that follows the earlier Connect.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // The collection and the searcher are disposed when these using blocks close,
                // before the list is returned.
                using (ManagementObjectCollection collection = searcher.Get())
                {
                    foreach(ManagementObject m in collection)
                    {
                        // Wraps each match in the order the collection yields it. No match gives
                        // an empty list, never null.
                        results.Add(new CIM_UninterruptiblePowerSupply(m));
                    }
                }
            }

            return results;
        }


        public uint? SetPowerState(uint? PowerState , string Time)
        {
            // Fetches the WMI-defined input parameter object for SetPowerState, which the two
            // assignments below fill in.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetPowerState");

            inParams["PowerState"] = PowerState;
            // Time is passed as a string, with no conversion or check here.
            inParams["Time"] = Time;

            // With null invoke options, InvokeMethod returns the output parameters, and
            // ReturnValue is read as uint?. A value of another type gives null.
            return ManagementObject.InvokeMethod("SetPowerState", inParams, null)["ReturnValue"] as uint?;
        }

        public uint? Reset()
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Reset");

            // Reset has no inputs, yet its parameter object is still fetched and passed, in the
            // same way as SetPowerState.
            return ManagementObject.InvokeMethod("Reset", inParams, null)["ReturnValue"] as uint?;
        }
    }
}
