/*
 * Wraps one WMI object of the CIM_NumericSensor class in root\cimv2, exposing its readings, limits
 * and device values as typed members along with the SetPowerState and Reset methods. GetInstances
 * connects to the given machine, runs select * with an optional where clause, and returns one
 * wrapper per result. Most numeric readings and thresholds are read as int? with as casts, so an
 * absent value, or one boxed as another numeric type, comes back null rather than throwing.
 * Setters update the held object in memory only, and the two methods invoke WMI directly on that
 * object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    ///     CreationClassName: CIM_NumericSensor
    ///     Namespace: root\cimv2
    /// </summary>
    public class CIM_NumericSensor
    {
        /// <summary>
        /// All accessors and both methods dereference this object, so it must be set to a non-null
        /// instance first.
        /// </summary>
        public ManagementObject ManagementObject { get; set; } // Holder Class


        /// <summary>
        /// Only assigns the field and makes no WMI call.
        /// </summary>
        public CIM_NumericSensor(ManagementObject obj)
        {
            ManagementObject = obj;
        }


        // Gets instances of the WMI class

        public static IList<CIM_NumericSensor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Returned after the loop; any exception thrown on the way leaves the caller without a
            // list.
            List<CIM_NumericSensor> objList = new List<CIM_NumericSensor>();

            // The scope path is \\ plus computerName plus \root\cimv2, and "." addresses the local
            // machine.
            ManagementScope objMS = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            objMS.Connect();

            string wmiQuery = "select * from CIM_NumericSensor";

            // A non-empty filter is appended raw after " where ": "CurrentReading > 50" gives
            // select * from CIM_NumericSensor where CurrentReading > 50.
            if (!string.IsNullOrEmpty(filter))
            {
                wmiQuery = wmiQuery + " where " + filter;
            }

            ObjectQuery objQ = new ObjectQuery(wmiQuery);

            ManagementObjectSearcher objOQ = new ManagementObjectSearcher(objMS, objQ);
            // The value is in minutes, not seconds: with connectTimeout 20 the searcher waits up
            // to TimeSpan(0, 20, 0) for the query.
            objOQ.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Each result is wrapped in its own CIM_NumericSensor, and an empty result set returns
            // an empty list.
            foreach (ManagementObject objItem in objOQ.Get())
            {
                objList.Add(new CIM_NumericSensor(objItem));
            }

            return objList;
        }


        /// <summary>
        /// Fills the method's parameter template with PowerState and Time and invokes it on this
        /// instance. The WMI return code is read back as uint?, null if missing or of another type.
        /// </summary>
        public uint? SetPowerState(uint? PowerState, string Time)
        {
            var inParams = ManagementObject.GetMethodParameters("SetPowerState");
            inParams["PowerState"] = PowerState;
            inParams["Time"] = Time;

            return ManagementObject.InvokeMethod("SetPowerState", inParams, null)["ReturnValue"] as uint?;
        }


        /// <summary>
        /// Sends the untouched parameter template for Reset and reads the return code as
        /// SetPowerState does.
        /// </summary>
        public uint? Reset()
        {
            var inParams = ManagementObject.GetMethodParameters("Reset");

            return ManagementObject.InvokeMethod("Reset", inParams, null)["ReturnValue"] as uint?;
        }



        /// <summary>
        /// Read with as int?, so only a value boxed as Int32 passes. Anything else, including a
        /// missing value, gives null.
        /// </summary>
        public int? Accuracy
        {
            get
            {
                return ManagementObject["Accuracy"] as int?;
            }
            set
            {
                ManagementObject["Accuracy"] = value;
            }
        }



        /// <summary>
        /// Cast to uint? here, while the discrete sensor wrapper casts Availability to ushort?; a
        /// value of the other width gives null.
        /// </summary>
        public uint? Availability
        {
            get
            {
                return ManagementObject["Availability"] as uint?;
            }
            set
            {
                ManagementObject["Availability"] = value;
            }
        }



        public string Caption
        {
            get
            {
                return ManagementObject["Caption"] as string;
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }



        public uint? ConfigManagerErrorCode
        {
            get
            {
                return ManagementObject["ConfigManagerErrorCode"] as uint?;
            }
            set
            {
                ManagementObject["ConfigManagerErrorCode"] = value;
            }
        }



        public bool? ConfigManagerUserConfig
        {
            get
            {
                return ManagementObject["ConfigManagerUserConfig"] as bool?;
            }
            set
            {
                ManagementObject["ConfigManagerUserConfig"] = value;
            }
        }



        public string CreationClassName
        {
            get
            {
                return ManagementObject["CreationClassName"] as string;
            }
            set
            {
                ManagementObject["CreationClassName"] = value;
            }
        }



        /// <summary>
        /// Read as int? here, whereas the binary and discrete sensor wrappers expose CurrentReading
        /// as bool? and string. A value boxed as a different numeric type gives null.
        /// </summary>
        public int? CurrentReading
        {
            get
            {
                return ManagementObject["CurrentReading"] as int?;
            }
            set
            {
                ManagementObject["CurrentReading"] = value;
            }
        }



        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }



        public string DeviceID
        {
            get
            {
                return ManagementObject["DeviceID"] as string;
            }
            set
            {
                ManagementObject["DeviceID"] = value;
            }
        }



        public bool? ErrorCleared
        {
            get
            {
                return ManagementObject["ErrorCleared"] as bool?;
            }
            set
            {
                ManagementObject["ErrorCleared"] = value;
            }
        }



        public string ErrorDescription
        {
            get
            {
                return ManagementObject["ErrorDescription"] as string;
            }
            set
            {
                ManagementObject["ErrorDescription"] = value;
            }
        }



        public DateTime? InstallDate
        {
            get
            {
                // The null check precedes the DMTF-string conversion, and ToDateTime throws on a
                // malformed string.
                if (ManagementObject["InstallDate"] != null)
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
                }
                return null;
            }
            set
            {
                ManagementObject["InstallDate"] = value;
            }
        }



        /// <summary>
        /// Read as bool?, so an absent property gives null.
        /// </summary>
        public bool? IsLinear
        {
            get
            {
                return ManagementObject["IsLinear"] as bool?;
            }
            set
            {
                ManagementObject["IsLinear"] = value;
            }
        }



        public uint? LastErrorCode
        {
            get
            {
                return ManagementObject["LastErrorCode"] as uint?;
            }
            set
            {
                ManagementObject["LastErrorCode"] = value;
            }
        }



        /// <summary>
        /// LowerThresholdCritical, LowerThresholdFatal and LowerThresholdNonCritical, like their
        /// upper counterparts further down, are each read and written independently. Nothing here
        /// checks their order relative to one another or to CurrentReading.
        /// </summary>
        public int? LowerThresholdCritical
        {
            get
            {
                return ManagementObject["LowerThresholdCritical"] as int?;
            }
            set
            {
                ManagementObject["LowerThresholdCritical"] = value;
            }
        }



        public int? LowerThresholdFatal
        {
            get
            {
                return ManagementObject["LowerThresholdFatal"] as int?;
            }
            set
            {
                ManagementObject["LowerThresholdFatal"] = value;
            }
        }



        public int? LowerThresholdNonCritical
        {
            get
            {
                return ManagementObject["LowerThresholdNonCritical"] as int?;
            }
            set
            {
                ManagementObject["LowerThresholdNonCritical"] = value;
            }
        }



        /// <summary>
        /// MaxReadable and MinReadable follow the same int? cast, and no check keeps MinReadable at
        /// or below MaxReadable.
        /// </summary>
        public int? MaxReadable
        {
            get
            {
                return ManagementObject["MaxReadable"] as int?;
            }
            set
            {
                ManagementObject["MaxReadable"] = value;
            }
        }



        public int? MinReadable
        {
            get
            {
                return ManagementObject["MinReadable"] as int?;
            }
            set
            {
                ManagementObject["MinReadable"] = value;
            }
        }



        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }



        /// <summary>
        /// NominalReading, NormalMax and NormalMin are plain int? pass-throughs with the same
        /// null-on-mismatch rule.
        /// </summary>
        public int? NominalReading
        {
            get
            {
                return ManagementObject["NominalReading"] as int?;
            }
            set
            {
                ManagementObject["NominalReading"] = value;
            }
        }



        public int? NormalMax
        {
            get
            {
                return ManagementObject["NormalMax"] as int?;
            }
            set
            {
                ManagementObject["NormalMax"] = value;
            }
        }



        public int? NormalMin
        {
            get
            {
                return ManagementObject["NormalMin"] as int?;
            }
            set
            {
                ManagementObject["NormalMin"] = value;
            }
        }



        public string PNPDeviceID
        {
            get
            {
                return ManagementObject["PNPDeviceID"] as string;
            }
            set
            {
                ManagementObject["PNPDeviceID"] = value;
            }
        }



        public uint?[] PowerManagementCapabilities
        {
            get
            {
                // The array conversion comes from the static helper on CIM_VolatileStorage, shared
                // with the other sensor wrappers.
                return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]);
            }
            set
            {
                ManagementObject["PowerManagementCapabilities"] = value;
            }
        }



        public bool? PowerManagementSupported
        {
            get
            {
                return ManagementObject["PowerManagementSupported"] as bool?;
            }
            set
            {
                ManagementObject["PowerManagementSupported"] = value;
            }
        }



        /// <summary>
        /// Resolution is the one numeric value in this group read as uint? rather than int?, so a
        /// value boxed as Int32 reads as null here.
        /// </summary>
        public uint? Resolution
        {
            get
            {
                return ManagementObject["Resolution"] as uint?;
            }
            set
            {
                ManagementObject["Resolution"] = value;
            }
        }



        public string Status
        {
            get
            {
                return ManagementObject["Status"] as string;
            }
            set
            {
                ManagementObject["Status"] = value;
            }
        }



        public uint? StatusInfo
        {
            get
            {
                return ManagementObject["StatusInfo"] as uint?;
            }
            set
            {
                ManagementObject["StatusInfo"] = value;
            }
        }



        public string SystemCreationClassName
        {
            get
            {
                return ManagementObject["SystemCreationClassName"] as string;
            }
            set
            {
                ManagementObject["SystemCreationClassName"] = value;
            }
        }



        public string SystemName
        {
            get
            {
                return ManagementObject["SystemName"] as string;
            }
            set
            {
                ManagementObject["SystemName"] = value;
            }
        }



        /// <summary>
        /// Tolerance, like Accuracy above, is a signed value read with as int?.
        /// </summary>
        public int? Tolerance
        {
            get
            {
                return ManagementObject["Tolerance"] as int?;
            }
            set
            {
                ManagementObject["Tolerance"] = value;
            }
        }



        /// <summary>
        /// UpperThresholdCritical, UpperThresholdFatal and UpperThresholdNonCritical mirror the
        /// lower thresholds. Each setter writes its value into the in-memory object only, with no
        /// range check and no Put call here.
        /// </summary>
        public int? UpperThresholdCritical
        {
            get
            {
                return ManagementObject["UpperThresholdCritical"] as int?;
            }
            set
            {
                ManagementObject["UpperThresholdCritical"] = value;
            }
        }



        public int? UpperThresholdFatal
        {
            get
            {
                return ManagementObject["UpperThresholdFatal"] as int?;
            }
            set
            {
                ManagementObject["UpperThresholdFatal"] = value;
            }
        }



        /// <summary>
        /// Like all other setters, this one leaves committing changes to WMI to the caller.
        /// </summary>
        public int? UpperThresholdNonCritical
        {
            get
            {
                return ManagementObject["UpperThresholdNonCritical"] as int?;
            }
            set
            {
                ManagementObject["UpperThresholdNonCritical"] = value;
            }
        }

    }
}
