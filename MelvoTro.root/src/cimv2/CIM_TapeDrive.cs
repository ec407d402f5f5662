/*
 * Wraps one WMI object of the CIM_TapeDrive class in root\cimv2 and presents its properties as
 * typed, nullable C# properties. Each getter reads the wrapped object's property bag by name, and
 * each setter writes the value back into that same in-memory object. GetInstances is the usual
 * entry point: it connects to a machine's root\cimv2 namespace, runs a WQL select over
 * CIM_TapeDrive, optionally narrowed by a caller's where condition, and wraps each result. All
 * properties and both instance methods share the one ManagementObject, so it has to be set,
 * through the constructor or the property, before any other member is touched. SetPowerState and
 * Reset forward to the WMI methods of those names and return their ReturnValue.
 */
namespace MelvoTro.root.cimv2
{
    public class CIM_TapeDrive
    {
        /// <summary>
        /// Every accessor and method dereferences this property; it is public and settable, so
        /// replacing it switches all later reads, writes and invocations to the new object.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<uint> Availability
        {
            get
            {
                // The as cast yields null both when WMI reports no value and when the stored value
                // is boxed as something other than uint, so callers cannot tell those two cases
                // apart from the result.
                return ManagementObject["Availability"] as System.Nullable<uint>;
            }
            set
            {
                // Assigning here only updates the local ManagementObject; this class never calls
                // Put, so the change is not committed to WMI by this code.
                ManagementObject["Availability"] = value;
            }
        }

        public uint?[] Capabilities
        {
            get
            {
                // The raw property value, including null, is handed to
                // CIM_VolatileStorage.ToNullableUIntArray, and whatever that helper returns is
                // passed straight back.
                return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["Capabilities"]);
            }
            set
            {
                ManagementObject["Capabilities"] = value;
            }
        }

        public string[] CapabilityDescriptions
        {
            get
            {
                // Anything other than a string[] in this property becomes null through the as
                // cast.
                return ManagementObject["CapabilityDescriptions"] as string[];
            }
            set
            {
                ManagementObject["CapabilityDescriptions"] = value;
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

        public string CompressionMethod
        {
            get
            {
                return ManagementObject["CompressionMethod"] as string;
            }
            set
            {
                ManagementObject["CompressionMethod"] = value;
            }
        }

        public System.Nullable<uint> ConfigManagerErrorCode
        {
            get
            {
                return ManagementObject["ConfigManagerErrorCode"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["ConfigManagerErrorCode"] = value;
            }
        }

        public System.Nullable<bool> ConfigManagerUserConfig
        {
            get
            {
                return ManagementObject["ConfigManagerUserConfig"] as System.Nullable<bool>;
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

        public System.Nullable<ulong> DefaultBlockSize
        {
            get
            {
                // DefaultBlockSize, MinBlockSize and MaxBlockSize are separate 64-bit reads;
                // nothing here keeps them ordered or consistent with each other.
                return ManagementObject["DefaultBlockSize"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["DefaultBlockSize"] = value;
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

        public System.Nullable<uint> EOTWarningZoneSize
        {
            get
            {
                // EOTWarningZoneSize is read as uint? like the other counts here, so an unset
                // value is null rather than zero.
                return ManagementObject["EOTWarningZoneSize"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["EOTWarningZoneSize"] = value;
            }
        }

        public System.Nullable<bool> ErrorCleared
        {
            get
            {
                return ManagementObject["ErrorCleared"] as System.Nullable<bool>;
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

        public string ErrorMethodology
        {
            get
            {
                return ManagementObject["ErrorMethodology"] as string;
            }
            set
            {
                ManagementObject["ErrorMethodology"] = value;
            }
        }

        public System.Nullable<System.DateTime> InstallDate
        {
            get
            {
                // The null test on the raw value comes first, so an unset InstallDate returns
                // null; a present value is treated as a DMTF datetime string
                // (yyyymmddHHMMSS.mmmmmmsUUU) and converted by
                // ManagementDateTimeConverter.ToDateTime.
                return (ManagementObject["InstallDate"] != null) ? ((System.Nullable<System.DateTime>)(System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string))) : null;
            }
            set
            {
                ManagementObject["InstallDate"] = value;
            }
        }

        public System.Nullable<uint> LastErrorCode
        {
            get
            {
                return ManagementObject["LastErrorCode"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["LastErrorCode"] = value;
            }
        }

        public System.Nullable<ulong> MaxBlockSize
        {
            get
            {
                return ManagementObject["MaxBlockSize"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["MaxBlockSize"] = value;
            }
        }

        public System.Nullable<ulong> MaxMediaSize
        {
            get
            {
                return ManagementObject["MaxMediaSize"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["MaxMediaSize"] = value;
            }
        }

        public System.Nullable<uint> MaxPartitionCount
        {
            get
            {
                // MaxPartitionCount comes back as null, not zero, whenever WMI holds no value for
                // it.
                return ManagementObject["MaxPartitionCount"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["MaxPartitionCount"] = value;
            }
        }

        public System.Nullable<ulong> MinBlockSize
        {
            get
            {
                return ManagementObject["MinBlockSize"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["MinBlockSize"] = value;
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

        public System.Nullable<bool> NeedsCleaning
        {
            get
            {
                return ManagementObject["NeedsCleaning"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["NeedsCleaning"] = value;
            }
        }

        public System.Nullable<uint> NumberOfMediaSupported
        {
            get
            {
                return ManagementObject["NumberOfMediaSupported"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["NumberOfMediaSupported"] = value;
            }
        }

        public System.Nullable<uint> Padding
        {
            get
            {
                // Padding is read with the same as cast to uint?, so a value boxed as another
                // numeric type also reads as null.
                return ManagementObject["Padding"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Padding"] = value;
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
                // This shares the conversion helper with Capabilities, so both arrays follow the
                // same rules for null and element types.
                return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]);
            }
            set
            {
                ManagementObject["PowerManagementCapabilities"] = value;
            }
        }

        public System.Nullable<bool> PowerManagementSupported
        {
            get
            {
                return ManagementObject["PowerManagementSupported"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["PowerManagementSupported"] = value;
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

        public System.Nullable<uint> StatusInfo
        {
            get
            {
                return ManagementObject["StatusInfo"] as System.Nullable<uint>;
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
        /// No null check is made here; passing null defers the failure to the first property access
        /// or method call, which then throws NullReferenceException.
        /// </summary>
        public CIM_TapeDrive(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries CIM_TapeDrive on the given machine and returns a freshly built list of wrappers,
        /// empty when nothing matches; computerName "." means the local machine and connectTimeout
        /// is taken as minutes.
        /// </summary>
        public static System.Collections.Generic.IList<CIM_TapeDrive> GetInstances(string computerName = ".",
                                                                                    string filter = "",
                                                                                    int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<CIM_TapeDrive>();
            // The machine name is joined into the scope path, so "." gives \\.\root\cimv2 and
            // "host2" gives \\host2\root\cimv2.
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // The scope is connected explicitly before the searcher uses it, so connection errors
            // are raised here rather than during enumeration.
            scope.Connect();
            var queryString = "select * from CIM_TapeDrive";
            // A null or empty filter leaves a plain select over every instance; otherwise the text
            // is appended verbatim after where, e.g. filter "DeviceID = 'T'" gives "select * from
            // CIM_TapeDrive where DeviceID = 'T'".
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" where {filter}";
            }

            var query = new System.Management.ObjectQuery(queryString);
            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // The TimeSpan constructor takes hours, minutes and seconds, so connectTimeout fills
            // the minutes: the default 20 sets a 20-minute search timeout, and Connect above is
            // not covered by it.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // The query runs when Get is called; each returned object becomes one wrapper, kept in
            // the order WMI delivers them.
            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                list.Add(new CIM_TapeDrive(obj));
            }
            return list;
        }

        /// <summary>
        /// PowerState and Time are forwarded unchanged, null included, and the WMI ReturnValue
        /// comes back as uint?, which is null if it is missing or boxed as a different type.
        /// </summary>
        public System.Nullable<uint> SetPowerState(System.Nullable<uint> PowerState, string Time)
        {
            // The input-parameter object for SetPowerState must first be obtained from the WMI
            // object before the named arguments can be filled in.
            var inputParameters = ManagementObject.GetMethodParameters("SetPowerState");
            inputParameters["PowerState"] = PowerState;
            inputParameters["Time"] = Time;
            // With null options the call is synchronous, and only ReturnValue is taken from the
            // returned out-parameters object.
            return ManagementObject.InvokeMethod("SetPowerState", inputParameters, null)["ReturnValue"] as System.Nullable<uint>;
        }

        public System.Nullable<uint> Reset()
        {
            // Reset sets no arguments, yet it fetches and passes the empty parameter object in the
            // same way SetPowerState does.
            var inputParameters = ManagementObject.GetMethodParameters("Reset");
            return ManagementObject.InvokeMethod("Reset", inputParameters, null)["ReturnValue"] as System.Nullable<uint>;
        }
    }
}
