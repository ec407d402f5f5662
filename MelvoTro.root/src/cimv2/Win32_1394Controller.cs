/*
 * Wraps Win32_1394Controller instances from root\cimv2 as typed objects over one shared
 * ManagementObject each. GetInstances connects to the given machine, queries with an optional
 * where clause and wraps every result in order. The properties read and write the wrapped object
 * through its indexer, converting boxed values to nullable types. SetPowerState and Reset invoke
 * WMI methods on the same object and return their ReturnValue.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    // Win32_1394Controller
    public class Win32_1394Controller
    {
        /// <summary>
        /// All properties and methods dereference this object directly, so it must be set to a
        /// non-null instance before use.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? Availability
        {
            // The as uint? cast gives a value only when the boxed value is exactly a uint; any
            // other boxed type, including a narrower unsigned integer, reads as null.
            get { return ManagementObject["Availability"] as uint?; }
            set { ManagementObject["Availability"] = value; }
        }
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        public uint? ConfigManagerErrorCode
        {
            get { return ManagementObject["ConfigManagerErrorCode"] as uint?; }
            set { ManagementObject["ConfigManagerErrorCode"] = value; }
        }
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
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        public string DeviceID
        {
            get { return ManagementObject["DeviceID"] as string; }
            set { ManagementObject["DeviceID"] = value; }
        }
        public bool? ErrorCleared
        {
            get { return ManagementObject["ErrorCleared"] as bool?; }
            set { ManagementObject["ErrorCleared"] = value; }
        }
        public string ErrorDescription
        {
            get { return ManagementObject["ErrorDescription"] as string; }
            set { ManagementObject["ErrorDescription"] = value; }
        }
        public DateTime? InstallDate
        {
            // A null property returns null; otherwise the value is parsed as a DMTF datetime
            // string into a DateTime.
            get { return (ManagementObject["InstallDate"] != null) ? ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string) : (DateTime?)null; }
            set { this.ManagementObject["InstallDate"] = value; }
        }
        public uint? LastErrorCode
        {
            get { return ManagementObject["LastErrorCode"] as uint?; }
            set { ManagementObject["LastErrorCode"] = value; }
        }
        public string Manufacturer
        {
            get { return ManagementObject["Manufacturer"] as string; }
            set { ManagementObject["Manufacturer"] = value; }
        }
        public uint? MaxNumberControlled
        {
            get { return ManagementObject["MaxNumberControlled"] as uint?; }
            set { ManagementObject["MaxNumberControlled"] = value; }
        }
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        public string PNPDeviceID
        {
            get { return ManagementObject["PNPDeviceID"] as string; }
            set { ManagementObject["PNPDeviceID"] = value; }
        }
        public uint?[] PowerManagementCapabilities
        {
            // Conversion of the raw array is handed to CIM_VolatileStorage.ToNullableUIntArray,
            // and the setter writes the given uint?[] back without converting it.
            get { return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]); }
            set { ManagementObject["PowerManagementCapabilities"] = value; }
        }
        public bool? PowerManagementSupported
        {
            get { return ManagementObject["PowerManagementSupported"] as bool?; }
            set { ManagementObject["PowerManagementSupported"] = value; }
        }
        public uint? ProtocolSupported
        {
            get { return ManagementObject["ProtocolSupported"] as uint?; }
            set { ManagementObject["ProtocolSupported"] = value; }
        }
        public string Status
        {
            get { return ManagementObject["Status"] as string; }
            set { ManagementObject["Status"] = value; }
        }
        public uint? StatusInfo
        {
            get { return ManagementObject["StatusInfo"] as uint?; }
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
        public DateTime? TimeOfLastReset
        {
            get { return (ManagementObject["TimeOfLastReset"] != null) ? ManagementDateTimeConverter.ToDateTime(ManagementObject["TimeOfLastReset"] as string) : (DateTime?)null; }
            set { this.ManagementObject["TimeOfLastReset"] = value; }
        }

        /// <summary>
        /// The constructor keeps the caller's reference, so changes made through this wrapper are
        /// visible to any other holder of the same ManagementObject.
        /// </summary>
        public Win32_1394Controller(ManagementObject obj) { ManagementObject = obj; }

        // Enumerates all the Win32_1394Controller instances
        public static IList<Win32_1394Controller> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_1394Controller>();
            // With the default computerName of a single dot, the path is \\.\root\cimv2 on the
            // local machine; any other name is inserted between the leading backslashes and the
            // namespace.
            var scope = new ManagementScope(@"\\" + computerName + @"\" + @"root\cimv2");
            // Connect is called before the query is built, so connection or access errors are
            // thrown here rather than during enumeration.
            scope.Connect();
            var wmiQuery = "select * from Win32_1394Controller";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is inserted as-is after where. For example, DeviceID LIKE
                // '%PCI%' gives select * from Win32_1394Controller where DeviceID LIKE '%PCI%'.
                wmiQuery += " where " + filter;
            }

            var query = new ObjectQuery(wmiQuery);
            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout fills the minutes argument of TimeSpan(hours, minutes, seconds), so
            // the default of 20 means 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Get runs the query, and each returned object is wrapped and added to result in the
            // order the collection yields it; an empty result gives an empty list rather than
            // null.
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new Win32_1394Controller(obj));
            }

            return result;
        }

        //Sets the power state of a logical device, the way a user or system would. Normally, this means entering and leaving low-power states.
        //You can only specify those power states the device explicitly supports. To determine the possible power states for the device, check the value of the PowerManagementCapabilities property.
        public uint? SetPowerState(
            UInt32? PowerState,
            String Time)
        {
            // The parameter object is fetched by method name, then its PowerState and Time fields
            // are filled before the call.
            var methodParams = ManagementObject.GetMethodParameters("SetPowerState");
            // The inputs are copied as given, null included; for example, SetPowerState(1, null)
            // sends PowerState 1 and a null Time.
            methodParams["PowerState"] = PowerState;
            methodParams["Time"] = Time;
            // The ReturnValue out-parameter is read as uint?, so a missing or differently typed
            // value comes back as null, while a failing invocation throws from InvokeMethod.
            return ManagementObject.InvokeMethod("SetPowerState", methodParams, null)["ReturnValue"] as uint?;
        }

        //Resets a logical device.
        public uint? Reset()
        {
            var methodParams = ManagementObject.GetMethodParameters("Reset");
            // Reset takes no inputs, so the fetched parameter object is passed on untouched.
            return ManagementObject.InvokeMethod("Reset", methodParams, null)["ReturnValue"] as uint?;
        }
    }
}
