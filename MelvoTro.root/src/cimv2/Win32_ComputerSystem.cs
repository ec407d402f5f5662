/*
 * Wraps Win32_ComputerSystem instances from root\cimv2 and exposes their properties and four WMI
 * methods. GetInstances connects to a machine, runs a WQL select and wraps each result. Each
 * property reads or writes the wrapped object's same-named property through the indexer, and
 * writes stay in the local copy because this class never calls Put. The method wrappers each fetch
 * the input-parameter object of a WMI method, fill it from their arguments, invoke the method on
 * the wrapped instance and return its ReturnValue. An instance must therefore wrap a live
 * ManagementObject before any method is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.ComponentModel;
using System.Web;

namespace MelvoTro.root.cimv2 {
    public class Win32_ComputerSystem {

        /// <summary>
        /// This is the wrapper's only state, and every property and method goes through it. A null
        /// value makes each of them throw NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Numeric getters such as this one use an as cast. It returns null when WMI has no value,
        /// and also when the boxed value is not exactly the target type, here UInt32.
        /// </summary>
        public Nullable<System.UInt32> AdminPasswordStatus { get { return ManagementObject["AdminPasswordStatus"] as Nullable<System.UInt32>; } set { ManagementObject["AdminPasswordStatus"] = value; } }

        public Nullable<System.Boolean> AutomaticManagedPagefile { get { return ManagementObject["AutomaticManagedPagefile"] as Nullable<System.Boolean>; } set { ManagementObject["AutomaticManagedPagefile"] = value; } }

        public Nullable<System.Boolean> AutomaticResetBootOption { get { return ManagementObject["AutomaticResetBootOption"] as Nullable<System.Boolean>; } set { ManagementObject["AutomaticResetBootOption"] = value; } }

        public Nullable<System.Boolean> AutomaticResetCapability { get { return ManagementObject["AutomaticResetCapability"] as Nullable<System.Boolean>; } set { ManagementObject["AutomaticResetCapability"] = value; } }

        public Nullable<System.UInt32> BootOptionOnLimit { get { return ManagementObject["BootOptionOnLimit"] as Nullable<System.UInt32>; } set { ManagementObject["BootOptionOnLimit"] = value; } }

        public Nullable<System.UInt32> BootOptionOnWatchDog { get { return ManagementObject["BootOptionOnWatchDog"] as Nullable<System.UInt32>; } set { ManagementObject["BootOptionOnWatchDog"] = value; } }

        public Nullable<System.Boolean> BootROMSupported { get { return ManagementObject["BootROMSupported"] as Nullable<System.Boolean>; } set { ManagementObject["BootROMSupported"] = value; } }

        public String BootupState { get { return ManagementObject["BootupState"] as String; } set { ManagementObject["BootupState"] = value; } }

        public String Caption { get { return ManagementObject["Caption"] as String; } set { ManagementObject["Caption"] = value; } }

        public Nullable<System.UInt32> ChassisBootupState { get { return ManagementObject["ChassisBootupState"] as Nullable<System.UInt32>; } set { ManagementObject["ChassisBootupState"] = value; } }

        public String CreationClassName { get { return ManagementObject["CreationClassName"] as String; } set { ManagementObject["CreationClassName"] = value; } }

        public Nullable<System.Int32> CurrentTimeZone { get { return ManagementObject["CurrentTimeZone"] as Nullable<System.Int32>; } set { ManagementObject["CurrentTimeZone"] = value; } }

        public Nullable<System.Boolean> DaylightInEffect { get { return ManagementObject["DaylightInEffect"] as Nullable<System.Boolean>; } set { ManagementObject["DaylightInEffect"] = value; } }

        public String Description { get { return ManagementObject["Description"] as String; } set { ManagementObject["Description"] = value; } }

        public String DNSHostName { get { return ManagementObject["DNSHostName"] as String; } set { ManagementObject["DNSHostName"] = value; } }

        public String Domain { get { return ManagementObject["Domain"] as String; } set { ManagementObject["Domain"] = value; } }

        /// <summary>
        /// Unlike most numeric properties in this class, this one is cast to UInt16, so only a
        /// boxed UInt16 comes back as a value.
        /// </summary>
        public Nullable<System.UInt16> DomainRole { get { return ManagementObject["DomainRole"] as Nullable<System.UInt16>; } set { ManagementObject["DomainRole"] = value; } }

        public Nullable<System.Boolean> EnableDaylightSavingsTime { get { return ManagementObject["EnableDaylightSavingsTime"] as Nullable<System.Boolean>; } set { ManagementObject["EnableDaylightSavingsTime"] = value; } }

        public Nullable<System.UInt32> FrontPanelResetStatus { get { return ManagementObject["FrontPanelResetStatus"] as Nullable<System.UInt32>; } set { ManagementObject["FrontPanelResetStatus"] = value; } }

        public Nullable<System.Boolean> HypervisorPresent { get { return ManagementObject["HypervisorPresent"] as Nullable<System.Boolean>; } set { ManagementObject["HypervisorPresent"] = value; } }

        public Nullable<System.Boolean> InfraredSupported { get { return ManagementObject["InfraredSupported"] as Nullable<System.Boolean>; } set { ManagementObject["InfraredSupported"] = value; } }

        public String[] InitialLoadInfo { get { return ManagementObject["InitialLoadInfo"] as String[]; } set { ManagementObject["InitialLoadInfo"] = value; } }

        /// <summary>
        /// Converts in both directions. The getter parses the DMTF string that WMI uses, and the
        /// setter turns a DateTime into a DMTF string via ToDmtfDateTime, or writes null when the
        /// nullable has no value.
        /// </summary>
        public Nullable<System.DateTime> InstallDate { get { if (ManagementObject["InstallDate"] != null) { return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as String); } else { return null; } } set { ManagementObject["InstallDate"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; } }

        public Nullable<System.UInt32> KeyboardPasswordStatus { get { return ManagementObject["KeyboardPasswordStatus"] as Nullable<System.UInt32>; } set { ManagementObject["KeyboardPasswordStatus"] = value; } }

        public String LastLoadInfo { get { return ManagementObject["LastLoadInfo"] as String; } set { ManagementObject["LastLoadInfo"] = value; } }

        public String Manufacturer { get { return ManagementObject["Manufacturer"] as String; } set { ManagementObject["Manufacturer"] = value; } }

        public String Model { get { return ManagementObject["Model"] as String; } set { ManagementObject["Model"] = value; } }

        public String Name { get { return ManagementObject["Name"] as String; } set { ManagementObject["Name"] = value; } }

        public String NameFormat { get { return ManagementObject["NameFormat"] as String; } set { ManagementObject["NameFormat"] = value; } }

        public Nullable<System.Boolean> NetworkServerModeEnabled { get { return ManagementObject["NetworkServerModeEnabled"] as Nullable<System.Boolean>; } set { ManagementObject["NetworkServerModeEnabled"] = value; } }

        public Nullable<System.UInt32> NumberOfLogicalProcessors { get { return ManagementObject["NumberOfLogicalProcessors"] as Nullable<System.UInt32>; } set { ManagementObject["NumberOfLogicalProcessors"] = value; } }

        public Nullable<System.UInt32> NumberOfProcessors { get { return ManagementObject["NumberOfProcessors"] as Nullable<System.UInt32>; } set { ManagementObject["NumberOfProcessors"] = value; } }

        /// <summary>
        /// The getter does not use an as cast; it hands the raw value to
        /// CIM_VolatileStorage.ToNullableByteArray. The setter stores the Nullable&lt;Byte&gt;[]
        /// exactly as given.
        /// </summary>
        public Nullable<System.Byte>[] OEMLogoBitmap { get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["OEMLogoBitmap"]); } set { ManagementObject["OEMLogoBitmap"] = value; } }

        public String[] OEMStringArray { get { return ManagementObject["OEMStringArray"] as String[]; } set { ManagementObject["OEMStringArray"] = value; } }

        public Nullable<System.Boolean> PartOfDomain { get { return ManagementObject["PartOfDomain"] as Nullable<System.Boolean>; } set { ManagementObject["PartOfDomain"] = value; } }

        public Nullable<System.Int64> PauseAfterReset { get { return ManagementObject["PauseAfterReset"] as Nullable<System.Int64>; } set { ManagementObject["PauseAfterReset"] = value; } }

        public Nullable<System.UInt32> PCSystemType { get { return ManagementObject["PCSystemType"] as Nullable<System.UInt32>; } set { ManagementObject["PCSystemType"] = value; } }

        public Nullable<System.UInt32> PCSystemTypeEx { get { return ManagementObject["PCSystemTypeEx"] as Nullable<System.UInt32>; } set { ManagementObject["PCSystemTypeEx"] = value; } }

        /// <summary>
        /// Handled like OEMLogoBitmap, with CIM_VolatileStorage.ToNullableUIntArray converting the
        /// raw value for the getter.
        /// </summary>
        public Nullable<System.UInt32>[] PowerManagementCapabilities { get { return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]); } set { ManagementObject["PowerManagementCapabilities"] = value; } }

        public Nullable<System.Boolean> PowerManagementSupported { get { return ManagementObject["PowerManagementSupported"] as Nullable<System.Boolean>; } set { ManagementObject["PowerManagementSupported"] = value; } }

        public Nullable<System.UInt32> PowerOnPasswordStatus { get { return ManagementObject["PowerOnPasswordStatus"] as Nullable<System.UInt32>; } set { ManagementObject["PowerOnPasswordStatus"] = value; } }

        public Nullable<System.UInt32> PowerState { get { return ManagementObject["PowerState"] as Nullable<System.UInt32>; } set { ManagementObject["PowerState"] = value; } }

        public Nullable<System.UInt32> PowerSupplyState { get { return ManagementObject["PowerSupplyState"] as Nullable<System.UInt32>; } set { ManagementObject["PowerSupplyState"] = value; } }

        public String PrimaryOwnerContact { get { return ManagementObject["PrimaryOwnerContact"] as String; } set { ManagementObject["PrimaryOwnerContact"] = value; } }

        public String PrimaryOwnerName { get { return ManagementObject["PrimaryOwnerName"] as String; } set { ManagementObject["PrimaryOwnerName"] = value; } }

        public Nullable<System.UInt32> ResetCapability { get { return ManagementObject["ResetCapability"] as Nullable<System.UInt32>; } set { ManagementObject["ResetCapability"] = value; } }

        public Nullable<System.Int32> ResetCount { get { return ManagementObject["ResetCount"] as Nullable<System.Int32>; } set { ManagementObject["ResetCount"] = value; } }

        public Nullable<System.Int32> ResetLimit { get { return ManagementObject["ResetLimit"] as Nullable<System.Int32>; } set { ManagementObject["ResetLimit"] = value; } }

        /// <summary>
        /// String-array getters return the stored array, or null if the value is absent or is not a
        /// String[].
        /// </summary>
        public String[] Roles { get { return ManagementObject["Roles"] as String[]; } set { ManagementObject["Roles"] = value; } }

        public String Status { get { return ManagementObject["Status"] as String; } set { ManagementObject["Status"] = value; } }

        public String[] SupportContactDescription { get { return ManagementObject["SupportContactDescription"] as String[]; } set { ManagementObject["SupportContactDescription"] = value; } }

        public Nullable<System.UInt32> SystemStartupDelay { get { return ManagementObject["SystemStartupDelay"] as Nullable<System.UInt32>; } set { ManagementObject["SystemStartupDelay"] = value; } }

        public String[] SystemStartupOptions { get { return ManagementObject["SystemStartupOptions"] as String[]; } set { ManagementObject["SystemStartupOptions"] = value; } }

        /// <summary>
        /// Read as a boxed Byte, so any other stored type yields null.
        /// </summary>
        public Nullable<System.Byte> SystemStartupSetting { get { return ManagementObject["SystemStartupSetting"] as Nullable<System.Byte>; } set { ManagementObject["SystemStartupSetting"] = value; } }

        public String SystemType { get { return ManagementObject["SystemType"] as String; } set { ManagementObject["SystemType"] = value; } }

        public Nullable<System.UInt32> ThermalState { get { return ManagementObject["ThermalState"] as Nullable<System.UInt32>; } set { ManagementObject["ThermalState"] = value; } }

        /// <summary>
        /// Read with a UInt64 cast, so a value of any other boxed type comes back null.
        /// </summary>
        public Nullable<System.UInt64> TotalPhysicalMemory { get { return ManagementObject["TotalPhysicalMemory"] as Nullable<System.UInt64>; } set { ManagementObject["TotalPhysicalMemory"] = value; } }

        public String UserName { get { return ManagementObject["UserName"] as String; } set { ManagementObject["UserName"] = value; } }

        public Nullable<System.UInt32> WakeUpType { get { return ManagementObject["WakeUpType"] as Nullable<System.UInt32>; } set { ManagementObject["WakeUpType"] = value; } }

        public String Workgroup { get { return ManagementObject["Workgroup"] as String; } set { ManagementObject["Workgroup"] = value; } }

        public Win32_ComputerSystem(ManagementObject obj) {
            this.ManagementObject = obj;
        }



        /// <summary>
        /// Builds the scope path \\computerName\root\cimv2. The default "." targets the local
        /// machine, while a name such as host1 gives \\host1\root\cimv2. Returns one wrapper per
        /// matching instance, in collection order.
        /// </summary>
        public static IList<Win32_ComputerSystem> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<Win32_ComputerSystem> list = new List<Win32_ComputerSystem>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect runs first, so connection failures surface here as exceptions before any
            // query is built.
            scope.Connect();
            string query = "select * from Win32_ComputerSystem";
            // The filter is WQL text appended verbatim after where. An empty or null filter
            // selects every instance of the class.
            if (!String.IsNullOrEmpty(filter)) { query += " where " + filter; }
            ObjectQuery oquery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, oquery)) {
                // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes for
                // the search, e.g. 20 becomes 20 minutes. It sets the searcher's options only and
                // does not limit the Connect call above.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The searcher and the collection are both disposed once the loop ends. The
                // ManagementObject references taken from them stay in the list as each wrapper's
                // backing object.
                using (ManagementObjectCollection collection = searcher.Get()) {
                    foreach (ManagementObject i in collection) {
                        list.Add(new Win32_ComputerSystem(i));
                    }
                }
            }

            return list;
        }



        /// <summary>
        /// Invokes the WMI SetPowerState method on the wrapped instance. PowerState and Time are
        /// passed through unchecked, including null.
        /// </summary>
        public Nullable<System.UInt32>
    SetPowerState(Nullable<System.UInt32> PowerState, String Time) {
            // GetMethodParameters returns an input object shaped by the class's method definition.
            // The names assigned below must match the parameters it defines.
            System.Management.ManagementBaseObject inputParameters = ManagementObject.GetMethodParameters("SetPowerState");

            // Arguments go into the parameter object as given, so a null argument becomes a null
            // input value.
            inputParameters["PowerState"] = PowerState;
            inputParameters["Time"] = Time;

            // Null options means default invoke options, and the call waits for WMI to answer. WMI
            // errors raised by the call propagate as exceptions, while the method's own result
            // code comes back in ReturnValue.
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetPowerState", inputParameters, null);

            // The result code is read with an as cast, so it is null if ReturnValue is missing or
            // not boxed as UInt32. Callers receive the raw code and must interpret it themselves.
            return outParams["ReturnValue"] as Nullable<System.UInt32>;
        }
        /// <summary>
        /// Passes the new Name, plus the UserName and Password credentials, to the WMI Rename
        /// method in one call and returns its raw code.
        /// </summary>
        public Nullable<System.UInt32>
    Rename(String Name, String Password, String UserName) {
            System.Management.ManagementBaseObject inputParameters = ManagementObject.GetMethodParameters("Rename");

            inputParameters["Name"] = Name;
            // The password string is copied into the parameter object unchanged.
            inputParameters["Password"] = Password;
            inputParameters["UserName"] = UserName;

            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("Rename", inputParameters, null);

            return outParams["ReturnValue"] as Nullable<System.UInt32>;
        }
        /// <summary>
        /// Forwards all five arguments, including the FJoinOptions flag value, to
        /// JoinDomainOrWorkgroup unchanged. It adds no validation, defaults or retry.
        /// </summary>
        public Nullable<System.UInt32>
    JoinDomainOrWorkgroup(
    String AccountOU, 
    Nullable<System.UInt32> FJoinOptions, 
    String Name, 
    String Password, 
    String UserName) {
            // Each call fetches a fresh parameter object, so inputs from one invocation are not
            // carried into the next.
            System.Management.ManagementBaseObject inputParameters = ManagementObject.GetMethodParameters("JoinDomainOrWorkgroup");

            inputParameters["AccountOU"] = AccountOU;
            inputParameters["FJoinOptions"] = FJoinOptions;
            inputParameters["Name"] = Name;
            inputParameters["Password"] = Password;
            inputParameters["UserName"] = UserName;

            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("JoinDomainOrWorkgroup", inputParameters, null);

            return outParams["ReturnValue"] as Nullable<System.UInt32>;
        }
        /// <summary>
        /// Follows the same pattern as JoinDomainOrWorkgroup with three inputs: the FUnjoinOptions
        /// flags and the credentials.
        /// </summary>
        public Nullable<System.UInt32>
    UnjoinDomainOrWorkgroup(
    Nullable<System.UInt32> FUnjoinOptions, 
    String Password, 
    String UserName) {
            System.Management.ManagementBaseObject inputParameters = ManagementObject.GetMethodParameters("UnjoinDomainOrWorkgroup");

            inputParameters["FUnjoinOptions"] = FUnjoinOptions;
            inputParameters["Password"] = Password;
            inputParameters["UserName"] = UserName;

            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("UnjoinDomainOrWorkgroup", inputParameters, null);

            // Returns null rather than throwing when ReturnValue cannot be read as UInt32.
            return outParams["ReturnValue"] as Nullable<System.UInt32>;
        }
    }
}
