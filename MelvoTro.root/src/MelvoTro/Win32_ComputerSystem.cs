/*
 * Wraps one WMI Win32_ComputerSystem instance from the root\cimv2 namespace in typed properties,
 * and calls that instance's WMI methods. Every property reads or writes the wrapped
 * ManagementObject through its string indexer, using the property's own name as the key. Nothing
 * is cached, so each read reflects the in-memory object at that moment. GetInstances is the entry
 * point that connects to a machine, runs a WQL query and wraps each returned object.
 * SetPowerState, Rename, JoinDomainOrWorkgroup and UnjoinDomainOrWorkgroup share one sequence:
 * fetch the method's input-parameter object, fill it by name, invoke the method and return its
 * ReturnValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;
using System.Xml.Serialization;

namespace MelvoTro
{
    /// <summary>
    /// Holds no state besides ManagementObject. The constructor does not check for null, so with a
    /// null object every property and method throws a NullReferenceException on first use.
    /// </summary>
    public class Win32_ComputerSystem
    {
        /// <summary>
        /// The wrapped WMI object, which can be replaced at any time. Each accessor looks the value
        /// up again on every call, so after a swap all reads come from the new object.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Numeric getters use the as operator on the boxed WMI value, which yields a value only
        /// when the boxed type is exactly the target type, here UInt32. An unset property and a
        /// value boxed as any other numeric type both come back as null.
        /// </summary>
        public Nullable<UInt32> AdminPasswordStatus
        {
            get
            {
                return ManagementObject["AdminPasswordStatus"] as Nullable<UInt32>;
            }

            // Setters assign to the local ManagementObject only. Nothing in this class calls Put,
            // so a written value stays in memory unless the caller commits the object.
            set
            {
                ManagementObject["AdminPasswordStatus"] = value;
            }
        }

        public Nullable<Boolean> AutomaticManagedPagefile
        {
            get
            {
                return ManagementObject["AutomaticManagedPagefile"] as Nullable<Boolean>;
            }

            set
            {
                ManagementObject["AutomaticManagedPagefile"] = value;
            }
        }

        public Nullable<Boolean> AutomaticResetBootOption
        {
            get
            {
                return ManagementObject["AutomaticResetBootOption"] as Nullable<Boolean>;
            }

            set
            {
                ManagementObject["AutomaticResetBootOption"] = value;
            }
        }

        public Nullable<Boolean> AutomaticResetCapability
        {
            get
            {
                return ManagementObject["AutomaticResetCapability"] as Nullable<Boolean>;
            }

            set
            {
                ManagementObject["AutomaticResetCapability"] = value;
            }
        }

        public Nullable<UInt32> BootOptionOnLimit
        {
            get
            {
                return ManagementObject["BootOptionOnLimit"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["BootOptionOnLimit"] = value;
            }
        }

        public Nullable<UInt32> BootOptionOnWatchDog
        {
            get
            {
                return ManagementObject["BootOptionOnWatchDog"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["BootOptionOnWatchDog"] = value;
            }
        }

        public Nullable<Boolean> BootROMSupported
        {
            get
            {
                return ManagementObject["BootROMSupported"] as Nullable<Boolean>;
            }

            set
            {
                ManagementObject["BootROMSupported"] = value;
            }
        }

        /// <summary>
        /// String getters return null both when the value is unset and when it is not boxed as a
        /// string.
        /// </summary>
        public String BootupState
        {
            get
            {
                return ManagementObject["BootupState"] as String;
            }

            set
            {
                ManagementObject["BootupState"] = value;
            }
        }

        public String Caption
        {
            get
            {
                return ManagementObject["Caption"] as String;
            }

            set
            {
                ManagementObject["Caption"] = value;
            }
        }

        public Nullable<UInt32> ChassisBootupState
        {
            get
            {
                return ManagementObject["ChassisBootupState"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["ChassisBootupState"] = value;
            }
        }

        public String CreationClassName
        {
            get
            {
                return ManagementObject["CreationClassName"] as String;
            }

            set
            {
                ManagementObject["CreationClassName"] = value;
            }
        }

        /// <summary>
        /// This one needs a signed Int32 box; an unsigned value of the same size would read as
        /// null.
        /// </summary>
        public Nullable<Int32> CurrentTimeZone
        {
            get
            {
                return ManagementObject["CurrentTimeZone"] as Nullable<Int32>;
            }

            set
            {
                ManagementObject["CurrentTimeZone"] = value;
            }
        }

        public Nullable<Boolean> DaylightInEffect
        {
            get
            {
                return ManagementObject["DaylightInEffect"] as Nullable<Boolean>;
            }

            set
            {
                ManagementObject["DaylightInEffect"] = value;
            }
        }

        public String Description
        {
            get
            {
                return ManagementObject["Description"] as String;
            }

            set
            {
                ManagementObject["Description"] = value;
            }
        }

        public String DNSHostName
        {
            get
            {
                return ManagementObject["DNSHostName"] as String;
            }

            set
            {
                ManagementObject["DNSHostName"] = value;
            }
        }

        public String Domain
        {
            get
            {
                return ManagementObject["Domain"] as String;
            }

            set
            {
                ManagementObject["Domain"] = value;
            }
        }

        /// <summary>
        /// Unlike the other numeric getters, this one converts with Convert.ToUInt32 rather than
        /// as. A boxed UInt16 value of 3 therefore comes back as 3u instead of null. Only a null
        /// value yields null, and a negative signed value would throw OverflowException.
        /// </summary>
        public Nullable<UInt32> DomainRole
        {
            get
            {
                return ManagementObject["DomainRole"] == null ? (Nullable<UInt32>)null : Convert.ToUInt32(ManagementObject["DomainRole"]);
            }

            set
            {
                ManagementObject["DomainRole"] = value;
            }
        }

        public Nullable<Boolean> EnableDaylightSavingsTime
        {
            get
            {
                return ManagementObject["EnableDaylightSavingsTime"] as Nullable<Boolean>;
            }

            set
            {
                ManagementObject["EnableDaylightSavingsTime"] = value;
            }
        }

        public Nullable<UInt32> FrontPanelResetStatus
        {
            get
            {
                return ManagementObject["FrontPanelResetStatus"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["FrontPanelResetStatus"] = value;
            }
        }

        public Nullable<Boolean> HypervisorPresent
        {
            get
            {
                return ManagementObject["HypervisorPresent"] as Nullable<Boolean>;
            }

            set
            {
                ManagementObject["HypervisorPresent"] = value;
            }
        }

        public Nullable<Boolean> InfraredSupported
        {
            get
            {
                return ManagementObject["InfraredSupported"] as Nullable<Boolean>;
            }

            set
            {
                ManagementObject["InfraredSupported"] = value;
            }
        }

        /// <summary>
        /// Array getters return null when the value is unset or is not a string array.
        /// </summary>
        public String[] InitialLoadInfo
        {
            get
            {
                return ManagementObject["InitialLoadInfo"] as String[];
            }

            set
            {
                ManagementObject["InitialLoadInfo"] = value;
            }
        }

        /// <summary>
        /// The stored value is a DMTF datetime string. The getter parses it into a DateTime, and
        /// the setter formats a DateTime back into that string form.
        /// </summary>
        public Nullable<DateTime> InstallDate
        {
            get
            {
                // Checked first so that an unset date returns null without reaching the converter.
                if (ManagementObject["InstallDate"] != null)
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as String);
                }
                return null;
            }

            set
            {
                // Passing null clears the property instead of formatting a default DateTime.
                ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }

        public Nullable<UInt32> KeyboardPasswordStatus
        {
            get
            {
                return ManagementObject["KeyboardPasswordStatus"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["KeyboardPasswordStatus"] = value;
            }
        }

        public String LastLoadInfo
        {
            get
            {
                return ManagementObject["LastLoadInfo"] as String;
            }

            set
            {
                ManagementObject["LastLoadInfo"] = value;
            }
        }

        public String Manufacturer
        {
            get
            {
                return ManagementObject["Manufacturer"] as String;
            }

            set
            {
                ManagementObject["Manufacturer"] = value;
            }
        }

        public String Model
        {
            get
            {
                return ManagementObject["Model"] as String;
            }

            set
            {
                ManagementObject["Model"] = value;
            }
        }

        public String Name
        {
            get
            {
                return ManagementObject["Name"] as String;
            }

            set
            {
                ManagementObject["Name"] = value;
            }
        }

        public String NameFormat
        {
            get
            {
                return ManagementObject["NameFormat"] as String;
            }

            set
            {
                ManagementObject["NameFormat"] = value;
            }
        }

        public Nullable<Boolean> NetworkServerModeEnabled
        {
            get
            {
                return ManagementObject["NetworkServerModeEnabled"] as Nullable<Boolean>;
            }

            set
            {
                ManagementObject["NetworkServerModeEnabled"] = value;
            }
        }

        public Nullable<UInt32> NumberOfLogicalProcessors
        {
            get
            {
                return ManagementObject["NumberOfLogicalProcessors"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["NumberOfLogicalProcessors"] = value;
            }
        }

        public Nullable<UInt32> NumberOfProcessors
        {
            get
            {
                return ManagementObject["NumberOfProcessors"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["NumberOfProcessors"] = value;
            }
        }

        public Nullable<Byte>[] OEMLogoBitmap
        {
            get
            {
                // Read as a plain byte array. Every call builds a fresh array of nullable bytes,
                // so editing the returned array leaves the wrapped object unchanged.
                var bitmap = ManagementObject["OEMLogoBitmap"] as Byte[];
                // A stored {0x10, 0x20} is returned as {0x10, 0x20} with Byte? elements. A null
                // value, or one that is not a byte array, gives null.
                return bitmap == null ? null : Array.ConvertAll(bitmap, b => (Nullable<Byte>)b);
            }

            set
            {
                ManagementObject["OEMLogoBitmap"] = value;
            }
        }

        public String[] OEMStringArray
        {
            get
            {
                return ManagementObject["OEMStringArray"] as String[];
            }

            set
            {
                ManagementObject["OEMStringArray"] = value;
            }
        }

        public Nullable<Boolean> PartOfDomain
        {
            get
            {
                return ManagementObject["PartOfDomain"] as Nullable<Boolean>;
            }

            set
            {
                ManagementObject["PartOfDomain"] = value;
            }
        }

        /// <summary>
        /// Needs an Int64 box; any other numeric type reads as null.
        /// </summary>
        public Nullable<Int64> PauseAfterReset
        {
            get
            {
                return ManagementObject["PauseAfterReset"] as Nullable<Int64>;
            }

            set
            {
                ManagementObject["PauseAfterReset"] = value;
            }
        }

        public Nullable<UInt32> PCSystemType
        {
            get
            {
                return ManagementObject["PCSystemType"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["PCSystemType"] = value;
            }
        }

        public Nullable<UInt32> PCSystemTypeEx
        {
            get
            {
                return ManagementObject["PCSystemTypeEx"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["PCSystemTypeEx"] = value;
            }
        }

        public Nullable<UInt32>[] PowerManagementCapabilities
        {
            get
            {
                // Read as a UInt16 array and widened element by element.
                var capabilities = ManagementObject["PowerManagementCapabilities"] as UInt16[];
                // A stored {2, 3} becomes a new {2u, 3u} on each call, while an unset value or a
                // non-UInt16 array gives null.
                return capabilities == null ? null : Array.ConvertAll(capabilities, c => (Nullable<UInt32>)c);
            }

            set
            {
                ManagementObject["PowerManagementCapabilities"] = value;
            }
        }

        public Nullable<Boolean> PowerManagementSupported
        {
            get
            {
                return ManagementObject["PowerManagementSupported"] as Nullable<Boolean>;
            }

            set
            {
                ManagementObject["PowerManagementSupported"] = value;
            }
        }

        public Nullable<UInt32> PowerOnPasswordStatus
        {
            get
            {
                return ManagementObject["PowerOnPasswordStatus"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["PowerOnPasswordStatus"] = value;
            }
        }

        public Nullable<UInt32> PowerState
        {
            get
            {
                return ManagementObject["PowerState"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["PowerState"] = value;
            }
        }

        public Nullable<UInt32> PowerSupplyState
        {
            get
            {
                return ManagementObject["PowerSupplyState"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["PowerSupplyState"] = value;
            }
        }

        public String PrimaryOwnerContact
        {
            get
            {
                return ManagementObject["PrimaryOwnerContact"] as String;
            }

            set
            {
                ManagementObject["PrimaryOwnerContact"] = value;
            }
        }

        public String PrimaryOwnerName
        {
            get
            {
                return ManagementObject["PrimaryOwnerName"] as String;
            }

            set
            {
                ManagementObject["PrimaryOwnerName"] = value;
            }
        }

        public Nullable<UInt32> ResetCapability
        {
            get
            {
                return ManagementObject["ResetCapability"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["ResetCapability"] = value;
            }
        }

        public Nullable<Int32> ResetCount
        {
            get
            {
                return ManagementObject["ResetCount"] as Nullable<Int32>;
            }

            set
            {
                ManagementObject["ResetCount"] = value;
            }
        }

        public Nullable<Int32> ResetLimit
        {
            get
            {
                return ManagementObject["ResetLimit"] as Nullable<Int32>;
            }

            set
            {
                ManagementObject["ResetLimit"] = value;
            }
        }

        public String[] Roles
        {
            get
            {
                return ManagementObject["Roles"] as String[];
            }

            set
            {
                ManagementObject["Roles"] = value;
            }
        }

        public String Status
        {
            get
            {
                return ManagementObject["Status"] as String;
            }

            set
            {
                ManagementObject["Status"] = value;
            }
        }

        public String[] SupportContactDescription
        {
            get
            {
                return ManagementObject["SupportContactDescription"] as String[];
            }

            set
            {
                ManagementObject["SupportContactDescription"] = value;
            }
        }

        public Nullable<UInt32> SystemStartupDelay
        {
            get
            {
                return ManagementObject["SystemStartupDelay"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["SystemStartupDelay"] = value;
            }
        }

        public String[] SystemStartupOptions
        {
            get
            {
                return ManagementObject["SystemStartupOptions"] as String[];
            }

            set
            {
                ManagementObject["SystemStartupOptions"] = value;
            }
        }

        /// <summary>
        /// Needs a Byte box; a value stored as a wider integer reads as null.
        /// </summary>
        public Nullable<Byte> SystemStartupSetting
        {
            get
            {
                return ManagementObject["SystemStartupSetting"] as Nullable<Byte>;
            }

            set
            {
                ManagementObject["SystemStartupSetting"] = value;
            }
        }

        public String SystemType
        {
            get
            {
                return ManagementObject["SystemType"] as String;
            }

            set
            {
                ManagementObject["SystemType"] = value;
            }
        }

        public Nullable<UInt32> ThermalState
        {
            get
            {
                return ManagementObject["ThermalState"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["ThermalState"] = value;
            }
        }

        /// <summary>
        /// Needs a UInt64 box.
        /// </summary>
        public Nullable<UInt64> TotalPhysicalMemory
        {
            get
            {
                return ManagementObject["TotalPhysicalMemory"] as Nullable<UInt64>;
            }

            set
            {
                ManagementObject["TotalPhysicalMemory"] = value;
            }
        }

        public String UserName
        {
            get
            {
                return ManagementObject["UserName"] as String;
            }

            set
            {
                ManagementObject["UserName"] = value;
            }
        }

        public Nullable<UInt32> WakeUpType
        {
            get
            {
                return ManagementObject["WakeUpType"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["WakeUpType"] = value;
            }
        }

        public String Workgroup
        {
            get
            {
                return ManagementObject["Workgroup"] as String;
            }

            set
            {
                ManagementObject["Workgroup"] = value;
            }
        }

        /// <summary>
        /// Stores the object as given, without a null check and without any query or connection.
        /// </summary>
        public Win32_ComputerSystem(System.Management.ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Returns one wrapper per object the query yields, or an empty list when nothing matches.
        /// No exception is caught here, so connection and query failures reach the caller.
        /// </summary>
        public static IList<Win32_ComputerSystem> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<Win32_ComputerSystem>();

            // A computerName of "." produces \\.\root\cimv2, which WMI treats as the local
            // machine. Any other name is inserted verbatim between the leading backslashes and the
            // namespace.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting before the searcher is built makes an unreachable machine or namespace
            // fail here, ahead of the query.
            scope.Connect();

            var query1 = "select * from Win32_ComputerSystem";

            // A null or empty filter leaves the query unfiltered. Otherwise the text is appended
            // as-is, so the filter Name='PC1' yields select * from Win32_ComputerSystem where
            // Name='PC1'.
            if (!string.IsNullOrEmpty(filter))
            {
                query1 += " where " + filter;
            }

            var query = new ObjectQuery(query1);

            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot. The
                // default of 20 therefore means a 20-minute query timeout, not 20 seconds.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    // The foreach casts each result to ManagementObject before wrapping it, in the
                    // order the searcher returns them.
                    foreach (ManagementObject mgmt in results)
                    {
                        list.Add(new Win32_ComputerSystem(mgmt));
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Calls the WMI method of the same name on the wrapped instance. The strings given to the
        /// indexer must match the method's input-parameter names exactly.
        /// </summary>
        public Nullable<UInt32> SetPowerState(Nullable<UInt32> PowerState, String Time)
        {
            // GetMethodParameters returns an input-parameter object shaped by the class
            // definition, which the next lines fill by name.
            var inParameters = ManagementObject.GetMethodParameters("SetPowerState");

            inParameters["PowerState"] = PowerState;
            inParameters["Time"] = Time;

            // Passing null for the options uses the library defaults. This overload is synchronous
            // and returns the output-parameter object.
            var ret = ManagementObject.InvokeMethod("SetPowerState", inParameters, null);
            // The result goes through as, so it is non-null only when ReturnValue is boxed as
            // UInt32.
            return ret["ReturnValue"] as Nullable<UInt32>;
        }

        /// <summary>
        /// Follows the same fetch, fill and invoke sequence as SetPowerState. The new Name,
        /// Password and UserName all travel in a single call.
        /// </summary>
        public Nullable<UInt32> Rename(String Name, String Password, String UserName)
        {
            var inParameters = ManagementObject.GetMethodParameters("Rename");

            inParameters["Name"] = Name;
            inParameters["Password"] = Password;
            inParameters["UserName"] = UserName;

            var ret = ManagementObject.InvokeMethod("Rename", inParameters, null);
            return ret["ReturnValue"] as Nullable<UInt32>;
        }

        /// <summary>
        /// All five arguments are set by name before the single InvokeMethod call. FJoinOptions is
        /// passed through unchanged, including when it is null.
        /// </summary>
        public Nullable<UInt32> JoinDomainOrWorkgroup(String AccountOU, Nullable<UInt32> FJoinOptions, String Name, String Password, String UserName)
        {
            var inParameters = ManagementObject.GetMethodParameters("JoinDomainOrWorkgroup");

            inParameters["AccountOU"] = AccountOU;
            inParameters["FJoinOptions"] = FJoinOptions;
            inParameters["Name"] = Name;
            inParameters["Password"] = Password;
            inParameters["UserName"] = UserName;

            var ret = ManagementObject.InvokeMethod("JoinDomainOrWorkgroup", inParameters, null);
            return ret["ReturnValue"] as Nullable<UInt32>;
        }

        /// <summary>
        /// Same sequence as the other method wrappers, with FUnjoinOptions passed through
        /// unchanged.
        /// </summary>
        public Nullable<UInt32> UnjoinDomainOrWorkgroup(Nullable<UInt32> FUnjoinOptions, String Password, String UserName)
        {
            var inParameters = ManagementObject.GetMethodParameters("UnjoinDomainOrWorkgroup");

            inParameters["FUnjoinOptions"] = FUnjoinOptions;
            inParameters["Password"] = Password;
            inParameters["UserName"] = UserName;

            var ret = ManagementObject.InvokeMethod("UnjoinDomainOrWorkgroup", inParameters, null);
            return ret["ReturnValue"] as Nullable<UInt32>;
        }
    }
}
