/*
 * Wraps a WMI object of the Win32_DesktopMonitor class in root\cimv2 so that its properties can be
 * read and written as typed C# values. GetInstances builds a WQL query, runs it against a local or
 * remote machine and wraps each object the query returns. Property getters read the wrapped
 * object's indexer by name and cast the value, and setters write back to the same in-memory
 * object. SetPowerState and Reset call WMI methods on that object and return their ReturnValue.
 */
namespace MelvoTro.root.cimv2
{
    public class Win32_DesktopMonitor
    {
        /// <summary>
        /// All properties and methods go through this object, so it must be set before any member
        /// is used. Setter changes stay in memory, because nothing here calls Put.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// The as cast gives null when the value is missing or when it is boxed as a type other
        /// than uint.
        /// </summary>
        public System.Nullable<uint> Availability { get { return ManagementObject["Availability"] as System.Nullable<uint>; } set { ManagementObject["Availability"] = value; } }
        public System.Nullable<uint> Bandwidth { get { return ManagementObject["Bandwidth"] as System.Nullable<uint>; } set { ManagementObject["Bandwidth"] = value; } }
        public string Caption { get { return ManagementObject["Caption"] as string; } set { ManagementObject["Caption"] = value; } }
        public System.Nullable<uint> ConfigManagerErrorCode { get { return ManagementObject["ConfigManagerErrorCode"] as System.Nullable<uint>; } set { ManagementObject["ConfigManagerErrorCode"] = value; } }
        public System.Nullable<bool> ConfigManagerUserConfig { get { return ManagementObject["ConfigManagerUserConfig"] as System.Nullable<bool>; } set { ManagementObject["ConfigManagerUserConfig"] = value; } }
        public string CreationClassName { get { return ManagementObject["CreationClassName"] as string; } set { ManagementObject["CreationClassName"] = value; } }
        public string Description { get { return ManagementObject["Description"] as string; } set { ManagementObject["Description"] = value; } }
        public string DeviceID { get { return ManagementObject["DeviceID"] as string; } set { ManagementObject["DeviceID"] = value; } }
        public System.Nullable<uint> DisplayType { get { return ManagementObject["DisplayType"] as System.Nullable<uint>; } set { ManagementObject["DisplayType"] = value; } }
        public System.Nullable<bool> ErrorCleared { get { return ManagementObject["ErrorCleared"] as System.Nullable<bool>; } set { ManagementObject["ErrorCleared"] = value; } }
        public string ErrorDescription { get { return ManagementObject["ErrorDescription"] as string; } set { ManagementObject["ErrorDescription"] = value; } }
        /// <summary>
        /// A non-null value is parsed as a DMTF datetime string by ManagementDateTimeConverter. A
        /// missing value returns null without parsing.
        /// </summary>
        public System.Nullable<System.DateTime> InstallDate { get { if (ManagementObject["InstallDate"] != null) { return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string); } else { return null; } } set { ManagementObject["InstallDate"] = value; } }
        public System.Nullable<bool> IsLocked { get { return ManagementObject["IsLocked"] as System.Nullable<bool>; } set { ManagementObject["IsLocked"] = value; } }
        public System.Nullable<uint> LastErrorCode { get { return ManagementObject["LastErrorCode"] as System.Nullable<uint>; } set { ManagementObject["LastErrorCode"] = value; } }
        public string MonitorManufacturer { get { return ManagementObject["MonitorManufacturer"] as string; } set { ManagementObject["MonitorManufacturer"] = value; } }
        public string MonitorType { get { return ManagementObject["MonitorType"] as string; } set { ManagementObject["MonitorType"] = value; } }
        public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } }
        public System.Nullable<uint> PixelsPerXLogicalInch { get { return ManagementObject["PixelsPerXLogicalInch"] as System.Nullable<uint>; } set { ManagementObject["PixelsPerXLogicalInch"] = value; } }
        public System.Nullable<uint> PixelsPerYLogicalInch { get { return ManagementObject["PixelsPerYLogicalInch"] as System.Nullable<uint>; } set { ManagementObject["PixelsPerYLogicalInch"] = value; } }
        public string PNPDeviceID { get { return ManagementObject["PNPDeviceID"] as string; } set { ManagementObject["PNPDeviceID"] = value; } }
        /// <summary>
        /// Conversion of the array is handed to the shared helper on CIM_VolatileStorage.
        /// </summary>
        public System.Nullable<uint>[] PowerManagementCapabilities { get { return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]); } set { ManagementObject["PowerManagementCapabilities"] = value; } }
        public System.Nullable<bool> PowerManagementSupported { get { return ManagementObject["PowerManagementSupported"] as System.Nullable<bool>; } set { ManagementObject["PowerManagementSupported"] = value; } }
        public System.Nullable<uint> ScreenHeight { get { return ManagementObject["ScreenHeight"] as System.Nullable<uint>; } set { ManagementObject["ScreenHeight"] = value; } }
        public System.Nullable<uint> ScreenWidth { get { return ManagementObject["ScreenWidth"] as System.Nullable<uint>; } set { ManagementObject["ScreenWidth"] = value; } }
        public string Status { get { return ManagementObject["Status"] as string; } set { ManagementObject["Status"] = value; } }
        public System.Nullable<uint> StatusInfo { get { return ManagementObject["StatusInfo"] as System.Nullable<uint>; } set { ManagementObject["StatusInfo"] = value; } }
        public string SystemCreationClassName { get { return ManagementObject["SystemCreationClassName"] as string; } set { ManagementObject["SystemCreationClassName"] = value; } }
        public string SystemName { get { return ManagementObject["SystemName"] as string; } set { ManagementObject["SystemName"] = value; } }
        /// <summary>
        /// The object is stored unchecked, so a null argument fails only at the first member
        /// access.
        /// </summary>
        public Win32_DesktopMonitor(System.Management.ManagementObject obj) { ManagementObject = obj; }
        /// <summary>
        /// filter is an optional WQL condition, and connectTimeout is in minutes. The result is a
        /// new list that is empty when no monitor matches.
        /// </summary>
        public static System.Collections.Generic.IList<Win32_DesktopMonitor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var mgmtObjects = new System.Collections.Generic.List<Win32_DesktopMonitor>();
            // With the default computerName this builds \\.\root\cimv2. Connect runs before the
            // searcher is created, so the timeout set below does not govern it.
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var queryText = @"select * from Win32_DesktopMonitor";
            // A null or empty filter keeps the plain select. Any other value follows where
            // verbatim, for example where DeviceID='X'.
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + @" where " + filter;
            }
            var query = new System.Management.ObjectQuery(queryText);
            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // connectTimeout lands in the minutes slot of TimeSpan(hours, minutes, seconds), so
            // the default of 20 means 20 minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // Get runs the query, and the loop wraps each returned object in the order it arrives.
            foreach (System.Management.ManagementObject obj in searcher.Get()) { mgmtObjects.Add(new Win32_DesktopMonitor(obj)); }
            return mgmtObjects;
        }
        /// <summary>
        /// Takes the SetPowerState input parameter object and sets PowerState and Time exactly as
        /// passed. It invokes the method with no invoke options and blocks until WMI returns the
        /// output parameters.
        /// </summary>
        public System.Nullable<uint> SetPowerState(System.Nullable<uint> PowerState, string Time)
        {
            var inputs = ManagementObject.GetMethodParameters("SetPowerState");
            inputs["PowerState"] = PowerState;
            inputs["Time"] = Time;
            var result = ManagementObject.InvokeMethod("SetPowerState", inputs, null);
            // The return value is null unless ReturnValue is boxed as a uint.
            return result["ReturnValue"] as System.Nullable<uint>;
        }
        /// <summary>
        /// Reset takes no values of its own, but its input parameter object is still fetched and
        /// passed to InvokeMethod.
        /// </summary>
        public System.Nullable<uint> Reset()
        {
            var inputs = ManagementObject.GetMethodParameters("Reset");
            var result = ManagementObject.InvokeMethod("Reset", inputs, null);
            return result["ReturnValue"] as System.Nullable<uint>;
        }
    }
}
