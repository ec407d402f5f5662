/*
 * Wraps one WMI CIM_MediaAccessDevice instance from root\cimv2 in a typed class. Each property
 * reads or writes one named value through the wrapped ManagementObject's indexer, and uses as
 * casts so that absent or differently typed values come back as null. The static GetInstances
 * connects to a computer, queries the class with an optional where clause and wraps every result.
 * SetPowerState and Reset call the WMI methods of the same name on the wrapped object and return
 * their ReturnValue. Nothing works until ManagementObject has been set, which the constructor
 * does.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    /// <summary>
    /// Has no fields besides ManagementObject, so all reads and writes go straight to the wrapped
    /// WMI object.
    /// </summary>
    public class CIM_MediaAccessDevice
    {

        /// <summary>
        /// Shared by every member. If it is null, any property access or method call throws
        /// NullReferenceException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public uint? Availability
        {
            get
            {
                // Reads the value as uint? directly, so a null value, or one boxed as any other
                // type, returns null.
                return ManagementObject["Availability"] as uint?;
            }
            set {
                // The setter changes only the in-memory object. This class never calls Put, so the
                // new value is not written back to WMI by this code.
                ManagementObject["Availability"] = value;
            }
        }

        public uint?[] Capabilities
        {
            get
            {
                // Converts the raw WMI value through CIM_VolatileStorage.ToNullableUIntArray, the
                // same helper the other wrappers use for their uint? arrays.
                return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["Capabilities"]);
            }
            set {
                ManagementObject["Capabilities"] = value;
            }
        }

        public string[] CapabilityDescriptions
        {
            get
            {
                // Returns null unless the stored value is a string array.
                return ManagementObject["CapabilityDescriptions"] as string[];
            }
            set {
                ManagementObject["CapabilityDescriptions"] = value;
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

        public string CompressionMethod
        {
            get
            {
                return ManagementObject["CompressionMethod"] as string;
            }
            set {
                ManagementObject["CompressionMethod"] = value;
            }
        }

        public uint? ConfigManagerErrorCode
        {
            get
            {
                // Like the other plain uint? getters, this returns null when the value is absent
                // or boxed as a different numeric type, because as performs no numeric conversion.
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
                // Boolean values come back as bool?, so null covers both an unset value and one of
                // another type.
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

        public ulong? DefaultBlockSize
        {
            get
            {
                // Sizes are read as ulong?, and only a boxed 64-bit unsigned value yields a
                // number.
                return ManagementObject["DefaultBlockSize"] as ulong?;
            }
            set {
                ManagementObject["DefaultBlockSize"] = value;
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

        public string ErrorMethodology
        {
            get
            {
                return ManagementObject["ErrorMethodology"] as string;
            }
            set {
                ManagementObject["ErrorMethodology"] = value;
            }
        }

        public System.DateTime? InstallDate
        {
            get
            {
                // Tests for null before parsing, because ManagementDateTimeConverter.ToDateTime
                // takes the stored DMTF date-time string and converts it to a DateTime.
                return ManagementObject["InstallDate"] == null ? (System.DateTime?)null : (System.DateTime?)(ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string));
            }
            set {
                ManagementObject["InstallDate"] = value;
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

        public ulong? MaxBlockSize
        {
            get
            {
                return ManagementObject["MaxBlockSize"] as ulong?;
            }
            set {
                ManagementObject["MaxBlockSize"] = value;
            }
        }

        public ulong? MaxMediaSize
        {
            get
            {
                return ManagementObject["MaxMediaSize"] as ulong?;
            }
            set {
                ManagementObject["MaxMediaSize"] = value;
            }
        }

        public ulong? MinBlockSize
        {
            get
            {
                return ManagementObject["MinBlockSize"] as ulong?;
            }
            set {
                ManagementObject["MinBlockSize"] = value;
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

        public bool? NeedsCleaning
        {
            get
            {
                return ManagementObject["NeedsCleaning"] as bool?;
            }
            set {
                ManagementObject["NeedsCleaning"] = value;
            }
        }

        public uint? NumberOfMediaSupported
        {
            get
            {
                return ManagementObject["NumberOfMediaSupported"] as uint?;
            }
            set {
                ManagementObject["NumberOfMediaSupported"] = value;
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
                // Power management capabilities go through the same array helper as Capabilities.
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
                // Reads the value as uint?, with the same null rules as the other uint? getters.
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

        /// <summary>
        /// Use <see cref="CIM_MediaAccessDevice.GetInstances(string, string, int)"/> to retrieve a collection of CIM_MediaAccessDevice objects
        /// </summary>
        public CIM_MediaAccessDevice(System.Management.ManagementObject obj)
        {
            // Keeps the object exactly as given and does not check that it is a
            // CIM_MediaAccessDevice instance.
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of CIM_MediaAccessDevice instances
        /// </summary>
        /// <param name="computerName">Name of the computer, or . (local)</param>
        /// <param name="filter">Filter collection by propert=value pair</param>
        /// <param name="connectTimeout">Length of time to wait for server response</param>
        /// <returns>Collection of CIM_MediaAccessDevice objects</returns>
        public static IList<CIM_MediaAccessDevice> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<CIM_MediaAccessDevice>();
            // For the default computer name "." this gives \\.\root\cimv2. Connect opens the scope
            // before the query is built.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();


            // Asks for all properties of all CIM_MediaAccessDevice instances in the scope.
            var oQuery = "select * from CIM_MediaAccessDevice";

            // A null or empty filter means no where clause. A filter such as DeviceID='X' is
            // appended as written, giving select * from CIM_MediaAccessDevice where DeviceID='X'.
            if(!string.IsNullOrEmpty(filter))
            {
                oQuery = oQuery + " where " + filter;
            } 

            ObjectQuery query = new ObjectQuery(oQuery);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // connectTimeout is used as minutes, so the default 20 gives a 20-minute search
                // timeout. This timeout covers the search, which runs after the earlier Connect.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // Both the searcher and the collection are disposed when these blocks end. Only
                // the list of wrappers is returned.
                using (ManagementObjectCollection collection = searcher.Get())
                {
                    foreach(ManagementObject m in collection)
                    {
                        // Adds one wrapper per result. No match yields an empty list.
                        results.Add(new CIM_MediaAccessDevice(m));
                    }
                }
            }

            return results;
        }


        public uint? SetPowerState(uint? PowerState , string Time)
        {
            // Gets the input parameter object for SetPowerState from WMI, so the names set below
            // must match that method's parameters.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetPowerState");

            inParams["PowerState"] = PowerState;
            // Time is passed on as a string, unchanged.
            inParams["Time"] = Time;

            // Calls the method with null options and reads ReturnValue from the output parameters
            // as uint?. A value of any other type gives null.
            return ManagementObject.InvokeMethod("SetPowerState", inParams, null)["ReturnValue"] as uint?;
        }

        public uint? Reset()
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Reset");

            // Even with no inputs, the parameter object is fetched and passed, the same call shape
            // as SetPowerState.
            return ManagementObject.InvokeMethod("Reset", inParams, null)["ReturnValue"] as uint?;
        }
    }
}
