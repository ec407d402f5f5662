/*
 * Wraps one WMI instance of CIM_VideoController from root\cimv2 and exposes its properties as
 * typed, nullable C# members that read and write through one shared ManagementObject. GetInstances
 * runs a WQL select on a chosen machine and wraps every result. Scalar getters unbox with as, uint
 * array getters go through CIM_VolatileStorage.ToNullableUIntArray, and both datetime properties
 * convert between DateTime and DMTF strings in each direction. SetPowerState and Reset invoke the
 * matching WMI methods on the wrapped instance and return their status code.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    using System.ComponentModel;
    
    /// <summary>
    /// Keeps only a reference to the WMI object, so every read shows that object's current values
    /// and every write changes them for anyone else holding it. Writes stay in memory until Put is
    /// called on the ManagementObject.
    /// </summary>
    public class CIM_VideoController
    {
        /// <summary>
        /// Must be non-null before any member is used, since each of them dereferences it without a
        /// check.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Raw array values pass through CIM_VolatileStorage.ToNullableUIntArray on read; the
        /// setter writes the array as given.
        /// </summary>
        public uint?[] AcceleratorCapabilities { get => CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["AcceleratorCapabilities"]); set => ManagementObject["AcceleratorCapabilities"] = value; }

        /// <summary>
        /// as yields null for a missing value and also for one boxed as a type other than uint.
        /// </summary>
        public uint? Availability { get => ManagementObject["Availability"] as uint?; set => ManagementObject["Availability"] = value; }

        public string[] CapabilityDescriptions { get => ManagementObject["CapabilityDescriptions"] as string[]; set => ManagementObject["CapabilityDescriptions"] = value; }

        public string Caption { get => ManagementObject["Caption"] as string; set => ManagementObject["Caption"] = value; }

        public uint? ConfigManagerErrorCode { get => ManagementObject["ConfigManagerErrorCode"] as uint?; set => ManagementObject["ConfigManagerErrorCode"] = value; }

        public bool? ConfigManagerUserConfig { get => ManagementObject["ConfigManagerUserConfig"] as bool?; set => ManagementObject["ConfigManagerUserConfig"] = value; }

        public string CreationClassName { get => ManagementObject["CreationClassName"] as string; set => ManagementObject["CreationClassName"] = value; }

        public uint? CurrentBitsPerPixel { get => ManagementObject["CurrentBitsPerPixel"] as uint?; set => ManagementObject["CurrentBitsPerPixel"] = value; }

        public uint? CurrentHorizontalResolution { get => ManagementObject["CurrentHorizontalResolution"] as uint?; set => ManagementObject["CurrentHorizontalResolution"] = value; }

        /// <summary>
        /// Unboxed as ulong?, so a count above uint.MaxValue (4294967295), for example 2^32, still
        /// comes through.
        /// </summary>
        public ulong? CurrentNumberOfColors { get => ManagementObject["CurrentNumberOfColors"] as ulong?; set => ManagementObject["CurrentNumberOfColors"] = value; }

        public uint? CurrentNumberOfColumns { get => ManagementObject["CurrentNumberOfColumns"] as uint?; set => ManagementObject["CurrentNumberOfColumns"] = value; }

        public uint? CurrentNumberOfRows { get => ManagementObject["CurrentNumberOfRows"] as uint?; set => ManagementObject["CurrentNumberOfRows"] = value; }

        public uint? CurrentRefreshRate { get => ManagementObject["CurrentRefreshRate"] as uint?; set => ManagementObject["CurrentRefreshRate"] = value; }

        public uint? CurrentScanMode { get => ManagementObject["CurrentScanMode"] as uint?; set => ManagementObject["CurrentScanMode"] = value; }

        public uint? CurrentVerticalResolution { get => ManagementObject["CurrentVerticalResolution"] as uint?; set => ManagementObject["CurrentVerticalResolution"] = value; }

        public string Description { get => ManagementObject["Description"] as string; set => ManagementObject["Description"] = value; }

        public string DeviceID { get => ManagementObject["DeviceID"] as string; set => ManagementObject["DeviceID"] = value; }

        public bool? ErrorCleared { get => ManagementObject["ErrorCleared"] as bool?; set => ManagementObject["ErrorCleared"] = value; }

        public string ErrorDescription { get => ManagementObject["ErrorDescription"] as string; set => ManagementObject["ErrorDescription"] = value; }

        /// <summary>
        /// The getter returns null for a missing value and otherwise parses the DMTF string. The
        /// setter turns a DateTime into a DMTF string with ToDmtfDateTime and writes null for null,
        /// so the stored value stays in the string form the getter parses.
        /// </summary>
        public DateTime? InstallDate { get => ManagementObject["InstallDate"] != null ? ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string) as DateTime? : null; set => ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }

        public uint? LastErrorCode { get => ManagementObject["LastErrorCode"] as uint?; set => ManagementObject["LastErrorCode"] = value; }

        public uint? MaxMemorySupported { get => ManagementObject["MaxMemorySupported"] as uint?; set => ManagementObject["MaxMemorySupported"] = value; }

        public uint? MaxNumberControlled { get => ManagementObject["MaxNumberControlled"] as uint?; set => ManagementObject["MaxNumberControlled"] = value; }

        public uint? MaxRefreshRate { get => ManagementObject["MaxRefreshRate"] as uint?; set => ManagementObject["MaxRefreshRate"] = value; }

        public uint? MinRefreshRate { get => ManagementObject["MinRefreshRate"] as uint?; set => ManagementObject["MinRefreshRate"] = value; }

        public string Name { get => ManagementObject["Name"] as string; set => ManagementObject["Name"] = value; }

        public uint? NumberOfVideoPages { get => ManagementObject["NumberOfVideoPages"] as uint?; set => ManagementObject["NumberOfVideoPages"] = value; }

        public string PNPDeviceID { get => ManagementObject["PNPDeviceID"] as string; set => ManagementObject["PNPDeviceID"] = value; }

        public uint?[] PowerManagementCapabilities { get => CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]); set => ManagementObject["PowerManagementCapabilities"] = value; }

        public bool? PowerManagementSupported { get => ManagementObject["PowerManagementSupported"] as bool?; set => ManagementObject["PowerManagementSupported"] = value; }

        public uint? ProtocolSupported { get => ManagementObject["ProtocolSupported"] as uint?; set => ManagementObject["ProtocolSupported"] = value; }

        public string Status { get => ManagementObject["Status"] as string; set => ManagementObject["Status"] = value; }

        public uint? StatusInfo { get => ManagementObject["StatusInfo"] as uint?; set => ManagementObject["StatusInfo"] = value; }

        public string SystemCreationClassName { get => ManagementObject["SystemCreationClassName"] as string; set => ManagementObject["SystemCreationClassName"] = value; }

        public string SystemName { get => ManagementObject["SystemName"] as string; set => ManagementObject["SystemName"] = value; }

        /// <summary>
        /// Converts both ways like InstallDate, so assigning null clears the property instead of
        /// storing a default date.
        /// </summary>
        public DateTime? TimeOfLastReset { get => ManagementObject["TimeOfLastReset"] != null ? ManagementDateTimeConverter.ToDateTime(ManagementObject["TimeOfLastReset"] as string) as DateTime? : null; set => ManagementObject["TimeOfLastReset"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }

        public uint? VideoMemoryType { get => ManagementObject["VideoMemoryType"] as uint?; set => ManagementObject["VideoMemoryType"] = value; }

        public string VideoProcessor { get => ManagementObject["VideoProcessor"] as string; set => ManagementObject["VideoProcessor"] = value; }

        /// <summary>
        /// Stores the object as given; a property name the object lacks is only noticed when a
        /// member reads it.
        /// </summary>
        public CIM_VideoController(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// "." builds \\.\root\cimv2 for the local machine. filter is a WQL condition without the
        /// where keyword, and null or empty returns all instances.
        /// </summary>
        public static IList<CIM_VideoController> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<CIM_VideoController>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // An unreachable machine or refused access throws here, before any query text is
            // built.
            scope.Connect();
            string queryString = "select * from CIM_VideoController";
            if (!string.IsNullOrEmpty(filter))
            {
                // Appended as is: "Availability = 3" yields select * from CIM_VideoController
                // where Availability = 3.
                queryString = queryString + " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The TimeSpan constructor reads hours, minutes, seconds, so connectTimeout counts
            // minutes; the default 20 means 20 minutes for the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Results are wrapped during enumeration, and an empty result set returns an empty
            // list.
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new CIM_VideoController(obj));
            }

            return instances;
        }

        /// <summary>
        /// Builds the in-parameters from the method definition, sets PowerState and Time, and runs
        /// SetPowerState on this instance with null options.
        /// </summary>
        public uint? SetPowerState(uint? PowerState, string Time)
        {
            var inParameters = ManagementObject.GetMethodParameters("SetPowerState");
            inParameters["PowerState"] = PowerState;
            inParameters["Time"] = Time;
            var outParameters = ManagementObject.InvokeMethod("SetPowerState", inParameters, null);
            // Gives null when ReturnValue is absent or not boxed as uint.
            return outParameters["ReturnValue"] as uint?;
        }

        public uint? Reset()
        {
            // No inputs are set, but the empty in-parameter object from the definition is still
            // passed to InvokeMethod.
            var inParameters = ManagementObject.GetMethodParameters("Reset");
            var outParameters = ManagementObject.InvokeMethod("Reset", inParameters, null);
            return outParameters["ReturnValue"] as uint?;
        }
    }
}
