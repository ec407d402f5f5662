// Globals
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    /// <summary>
    /// Contains Global Requirements
    /// </summary>
    public class WmiGlobals
    {
        public static readonly string ProductName = "Endpoint Insights";
        /// <summary>
        /// Starts from a default folder under the 32-bit Program Files folder and replaces it with
        /// the InstallDir value when one exists. HKLM is opened through the 32-bit registry view,
        /// so on 64-bit Windows the lookup reads the WOW6432Node branch. The subkey path is the
        /// same text as ObvilixAgentKey. Nothing is cached, so each call reads the registry again.
        /// </summary>
        public static string GetInstallDir()
        {
            // Set Default
            string tInstallDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Obvilix Software", "Obvilix Agent");

            // Open Local Machine
            using (RegistryKey keyLM = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            {
                if (keyLM != null)
                {
                    // Open Obvilix Key
                    using (RegistryKey keyObvilix = keyLM.OpenSubKey(@"Software\Obvilix Software\Obvilix Agent"))
                    {
                        // OpenSubKey returns null when the key is absent, which leaves the default
                        // untouched. When the key exists but has no InstallDir value, GetValue
                        // returns its second argument, so the default survives that case too.
                        // ToString turns a non-string value, such as a DWORD, into its text form.
                        if (keyObvilix != null)
                        {
                            // ReWrite QV
                            tInstallDir = keyObvilix.GetValue("InstallDir", tInstallDir)?.ToString();
                        }
                    }
                }
            }

            // Return
            return tInstallDir;
        }
        // Architecture Type
        public enum ArchType
        {
            /// <summary>
            /// With no explicit values, x64 is 0 and x86 is 1, and the aliases below share those
            /// numbers. As a result, calling ToString on 0 or 1 may give back any of the names that
            /// share the value, not necessarily x64 or x86.
            /// </summary>
            x64,
            x86,
            // the registry views by their other names: amd64 is the 64-bit view, wow6432node and
            // Arch32Bit the 32-bit one
            amd64 = x64,
            wow6432node = x86,
            Arch32Bit = x86
        }
        public static readonly string strSuccess = "Success";
        /// <summary>
        /// These are static readonly rather than const. A const value is copied into each calling
        /// assembly when it is compiled, while these fields are read at run time, so changing the
        /// text here takes effect without rebuilding the readers.
        /// </summary>
        public static readonly string strNotAvailable = "[Not Available]";
        public static readonly string strNotApplicable = "N/A";
        public static readonly string strValid = "Valid";
        public static readonly string strInvalid = "Invalid";
        /// <summary>
        /// Evaluated once, when the type initializes. Windows XP and Server 2003 report major
        /// version 5 and give false. Vista and every later release report 6 or higher, even when
        /// Windows 10 reports itself as 6.2 to an app with no manifest, and so give true.
        /// </summary>
        public static readonly bool IIS7AndUp = Environment.OSVersion.Version.Major >= 6; // IIS7 is Windows 6 Vista or up...
        /// <summary>
        /// DateTime equality and ordering compare ticks only and ignore Kind. A Local or
        /// Unspecified value for midnight on 1 January 1980 therefore equals this sentinel as well.
        /// </summary>
        public static readonly DateTime dateNotAvailable = new DateTime(1980, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// A plain count of seconds, not a TimeSpan. An API that takes milliseconds needs it
        /// scaled, for example 2 becomes 2000.
        /// </summary>
        public static readonly Int32 reconnectWaitTime = 2;    // seconds to wait to reconnect to a server
        /// <summary>
        /// These are the numeric values of the predefined registry root handles, which is the form
        /// WMI registry methods such as StdRegProv take as their hDefKey argument. They are UInt32
        /// because 0x80000000 and above exceed Int32.MaxValue.
        /// </summary>
        public static readonly UInt32 HKEY_CLASSES_ROOT = 0x80000000;
        public static readonly UInt32 HKEY_CURRENT_USER = 0x80000001;
        public static readonly UInt32 HKEY_LOCAL_MACHINE = 0x80000002;
        public static readonly UInt32 HKEY_USERS = 0x80000003;
        public static readonly UInt32 HKEY_CURRENT_CONFIG = 0x80000004;
        /// <summary>
        /// Relative to a hive and with no hive prefix, so it can be opened under whichever root key
        /// a caller chooses.
        /// </summary>
        public static readonly string ObvilixAgentKey = @"Software\Obvilix Software\Obvilix Agent";
        /// <summary>
        /// Static readonly fields initialize in text order, so ObvilixAgentKey and ProductName must
        /// stay above this line. Moved below it, they would still be null here and Path.Combine
        /// would throw while the type initializes. On Windows this combines to "Software\Obvilix
        /// Software\Obvilix Agent\Endpoint Insights".
        /// </summary>
        public static readonly string EIRegKey = Path.Combine(ObvilixAgentKey, ProductName);
        /// <summary>
        /// Each RegName field below is a value or subkey name, and its RegDefault partner holds a
        /// typed value. This class reads none of them, so which key holds each value, and how a
        /// missing value maps to its default, is left to callers.
        /// </summary>
        public static readonly string EIVerboseLoggingRegName = "VerboseLogging";
        public static readonly bool EIVerboseLoggingRegDefault = false;
        public static readonly string EIInventoryResetRegName = "Inventory Reset";
        /// <summary>
        /// Each subkey name doubles as the last segment of its key path. This one gives
        /// "Software\Obvilix Software\Obvilix Agent\Endpoint Insights\Inventory Reset", so renaming
        /// the name field also moves the key.
        /// </summary>
        public static readonly string EIInventoryResetRegKey = Path.Combine(EIRegKey, EIInventoryResetRegName);
        public static readonly string EIInventoryResetHInvEnabledRegName = "HardwareInventoryEnabled";
        public static readonly bool EIInventoryResetHInvEnabledRegDefault = true;
        public static readonly string EIInventoryResetHInvDaysRegName = "HardwareInventoryDays";
        public static readonly int EIInventoryResetHInvDaysRegDefault = 30;
        public static readonly string EIInventoryResetHInvForceRegName = "ForceHardwareInventory";
        /// <summary>
        /// Among the Force defaults only the hardware inventory one is true, and every ForceNow
        /// default is false.
        /// </summary>
        public static readonly bool EIInventoryResetHInvForceRegDefault = true;
        public static readonly string EIInventoryResetHInvForceNowRegName = "ForceHardwareInventoryNow";
        public static readonly bool EIInventoryResetHInvForceNowRegDefault = false;
        public static readonly string EIInventoryResetSInvEnabledRegName = "SoftwareInventoryEnabled";
        public static readonly bool EIInventoryResetSInvEnabledRegDefault = true;
        public static readonly string EIInventoryResetSInvDaysRegName = "SoftwareInventoryDays";
        public static readonly int EIInventoryResetSInvDaysRegDefault = 30;
        public static readonly string EIInventoryResetSInvForceRegName = "ForceSoftwareInventory";
        public static readonly bool EIInventoryResetSInvForceRegDefault = false;
        public static readonly string EIInventoryResetSInvForceNowRegName = "ForceSoftwareInventoryNow";
        public static readonly bool EIInventoryResetSInvForceNowRegDefault = false;
        public static readonly string EIInventoryResetSUEnabledRegName = "SoftwareUpdateEnabled";
        public static readonly bool EIInventoryResetSUEnabledRegDefault = true;
        public static readonly string EIInventoryResetSUDaysRegName = "SoftwareUpdateDays";
        public static readonly int EIInventoryResetSUDaysRegDefault = 60;
        /// <summary>
        /// The stored value name ends in "Scan", unlike the field names of this group.
        /// </summary>
        public static readonly string EIInventoryResetSUForceRegName = "ForceSoftwareUpdateScan";
        public static readonly bool EIInventoryResetSUForceRegDefault = false;
        public static readonly string EIInventoryResetSUForceNowRegName = "ForceSoftwareUpdateScanNow";
        public static readonly bool EIInventoryResetSUForceNowRegDefault = false;
        public static readonly string EIInstancesRegName = "Instances";
        public static readonly string EIInstancesRegKey = Path.Combine(EIRegKey, EIInstancesRegName);
        public static readonly string ModulesRegName = "Modules";
        public static readonly string ModulesRegKey = Path.Combine(EIRegKey, ModulesRegName);
        public static readonly string EITaskInfoRegName = "Task Info";
        public static readonly string EITaskInfoRegKey = Path.Combine(EIRegKey, EITaskInfoRegName);
        public static readonly string EITaskInfoCleanUpRegName = "CleanUpDataDays";
        /// <summary>
        /// A day count: 90 here, compared with 30 for both inventories and 60 for software update
        /// scans.
        /// </summary>
        public static readonly int EITaskInfoCleanUpRegDefault = 90;
        public static readonly string EITaskInfoUserRegName = "User";
        /// <summary>
        /// The default "Users" is capitalised, while SIDStrings keys are all lower case. A
        /// case-sensitive lookup of this default in that table therefore finds nothing until the
        /// text is lowered.
        /// </summary>
        public static readonly string EITaskInfoUserRegDefault = "Users";
        public static readonly string EITaskInfoInstallRegName = "Install";
        public static readonly bool EITaskInfoInstallRegDefault = true;
        public static readonly string rootNamespace = "Root";
        /// <summary>
        /// Path.Combine acts as a joiner that inserts the platform directory separator. On Windows
        /// that is a backslash, which WMI namespace paths use, so ccmScope is "Root\ccm" and
        /// clientSDKScope is "Root\ccm\clientSDK". Under Mono on a non-Windows system the separator
        /// would be a forward slash.
        /// </summary>
        public static readonly string ccmScope = Path.Combine(rootNamespace, "ccm");
        public static readonly string cimv2Scope = Path.Combine(rootNamespace, "cimv2");
        public static readonly string defaultScope = Path.Combine(rootNamespace, "default");
        public static readonly string microsoftIISv2Scope = Path.Combine(rootNamespace, "MicrosoftIISv2");
        public static readonly string webAdministrationScope = Path.Combine(rootNamespace, "WebAdministration");
        public static readonly string wmiScope = Path.Combine(rootNamespace, "wmi");
        public static readonly string clientSDKScope = Path.Combine(ccmScope, "clientSDK");
        public static readonly string smsScope = Path.Combine(cimv2Scope, "sms");
        
        // Obvilix Namespace name
        public static readonly string ObvilixRootNamespaceName = "RalriLor";
        /// <summary>
        /// This resolves to "Root\RalriLor".
        /// </summary>
        public static readonly string ObvilixRootNamespacePath = Path.Combine(rootNamespace, ObvilixRootNamespaceName);

        // OEM Specific Namespaces
        public static readonly string DellDCIMNamespace = Path.Combine(rootNamespace, "dcim");
        /// <summary>
        /// Each vendor scope is its namespace plus one child level, so this one is
        /// "Root\dcim\sysman". MSScope has no separate namespace field and sits directly under
        /// Root.
        /// </summary>
        public static readonly string DellScope = Path.Combine(DellDCIMNamespace, "sysman");
        public static readonly string LenovoNamespace = Path.Combine(rootNamespace, "Lenovo");
        public static readonly string LenovoScope = Path.Combine(LenovoNamespace, "Dock_Manager");
        public static readonly string HPNamespace = Path.Combine(rootNamespace, "HP");
        public static readonly string HPScope = Path.Combine(HPNamespace, "InstrumentedServices");
        public static readonly string MSScope = Path.Combine(rootNamespace, "Surface");

        // Obvilix Root Program Data Dir
        public static readonly string obvilixProgramData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obvilix Software");
        /// <summary>
        /// Built under the machine-wide application data folder, which is C:\ProgramData on a
        /// default Windows install. These fields only build paths and create no folders.
        /// </summary>
        public static readonly string obvilixLogsProgramData = Path.Combine(obvilixProgramData, "Logs");
        public static readonly string obvilixLicensesProgramData = Path.Combine(obvilixProgramData, "Licenses");

        // Main Strings
        public static readonly string strMain = "Main";
        /// <summary>
        /// Holds the same text as ModulesRegName, but the two are separate fields, so editing one
        /// leaves the other unchanged.
        /// </summary>
        public static readonly string strModules = "Modules";

        // SID Properties
        // read when used (nothing reads it): Mono, where the tests run, has no WindowsIdentity.User
        public static SecurityIdentifier AccountDomainSid => WindowsIdentity.GetCurrent().User.AccountDomainSid;
        /// <summary>
        /// Built once in the type initializer. If any of these constructors throws, every later use
        /// of any WmiGlobals member fails with TypeInitializationException. The null domain is
        /// accepted because none of these four well-known SIDs needs a domain.
        /// </summary>
        public static readonly SecurityIdentifier LocalSystemSID = new SecurityIdentifier(WellKnownSidType.LocalSystemSid, null);
        /// <summary>
        /// These are relative identifiers held without a leading dash. A full account SID is a
        /// domain or machine SID, then "-", then the RID, as in S-1-5-21-…-500.
        /// </summary>
        public static readonly string AdministratorSIDSuffix = "500";
        public static readonly string GuestSIDSuffix = "501";
        public static readonly string KrbtgtSIDSuffix = "502";
        public static readonly SecurityIdentifier CreatorOwnerSID = new SecurityIdentifier(WellKnownSidType.CreatorOwnerSid, null);
        public static readonly SecurityIdentifier InteractiveSID = new SecurityIdentifier(WellKnownSidType.InteractiveSid, null);
        public static readonly SecurityIdentifier AnonymousSID = new SecurityIdentifier(WellKnownSidType.AnonymousSid, null);

        // SID String types
        public static readonly Dictionary<string, string> SIDStrings = new Dictionary<string, string>
        {
            { "anonymous logon", "AN" },
            { "account operators", "AO" },
            { "authenticated users", "AU" },
            { "built-in administrators", "BA" },
            { "built-in admins", "BA" },
            { "administrators", "BA" },
            { "admins", "BA" },
            { "built-in guests", "BG" },
            { "guests", "BG" },
            { "backup operators", "BO" },
            { "built-in users", "BU" },
            { "users", "BU" },
            { "certificate publishers", "CA" },
            { "certsvc dcom access group", "CD" },
            { "creator group", "CG" },
            { "creator owner", "CO" },
            { "domain administrators", "DA" },
            { "domain admins", "DA" },
            { "domain computers", "DC" },
            { "domain controllers", "DD" },
            { "domain guests", "DG" },
            { "domain users", "DU" },
            { "enterprise administrators", "EA" },
            { "enterprise admins", "EA" },
            { "enterprise domain controllers", "ED" },
            { "high integrity level", "HI" },
            { "interactively logged-on user", "IU" },
            { "local administrator", "LA" },
            { "local admin", "LA" },
            { "local guest", "LG" },
            { "local service account", "LS" },
            { "low integrity level", "LW" },
            { "medium integrity level", "ME" },
            { "performance monitor users", "MU" },
            { "network configuration operators", "NO" },
            { "network service account", "NS" },
            { "network logon user", "NU" },
            { "group policy administrators", "PA" },
            { "group policy admins", "PA" },
            { "printer operators", "PO" },
            { "principal self", "PS" },
            { "power users", "PU" },
            { "restricted code", "RC" },
            { "terminal server users", "RD" },
            { "replicator", "RE" },
            { "enterprise read-only domain controllers", "RO" },
            { "ras servers group", "RS" },
            { "prew2kcompaccess", "RU" },
            { "schema administrators", "SA" },
            { "schema admins", "SA" },
            { "system integrity level", "SI" },
            { "server operators", "SO" },
            { "service logon user", "SU" },
            { "local system", "SY" },
            { "everyone", "WD" }
        };

        /// <summary>
        /// The admin variants are the base share types with the high bit set, so 2147483651 is
        /// 0x80000003, IPC plus 0x80000000. The keys need uint because they exceed Int32. Indexing
        /// with an unlisted code throws KeyNotFoundException, while TryGetValue returns false.
        /// </summary>
        public static readonly Dictionary<uint, string> Win32_ShareTypes = new Dictionary<uint, string>
        {
            { 0, "Disk Drive" },
            { 1, "Print Queue" },
            { 2, "Device" },
            { 3, "IPC" },
            { 2147483648, "Disk Drive Admin" },
            { 2147483649, "Print Queue Admin" },
            { 2147483650, "Device Admin" },
            { 2147483651, "IPC Admin" }
        };

        /// <summary>
        /// Codes 0 to 6 follow the Win32 DriveType values.
        /// </summary>
        public static readonly Dictionary<uint, string> Win32_VolumeDriveTypes = new Dictionary<uint, string>
        {
            { 0, "Unknown" },
            { 1, "No Root Directory" },
            { 2, "Removable Disk" },
            { 3, "Local Disk" },
            { 4, "Network Drive" },
            { 5, "Compact Disk" },
            { 6, "RAM Disk" }
        };

        /// <summary>
        /// Has the same codes and names as Win32_VolumeDriveTypes except for code 5, which is
        /// spelled "Disc" here and "Disk" there. Output therefore differs depending on which table
        /// a caller uses.
        /// </summary>
        public static readonly Dictionary<uint, string> Win32_LogicalDiskDriveTypes = new Dictionary<uint, string>
        {
            { 0, "Unknown" },
            { 1, "No Root Directory" },
            { 2, "Removable Disk" },
            { 3, "Local Disk" },
            { 4, "Network Drive" },
            { 5, "Compact Disc" },
            { 6, "RAM Disk" }
        };

        /// <summary>
        /// Keys run 0 to 22 with no gaps. Names keep the form of enumeration identifiers rather
        /// than the prose labels the other tables use.
        /// </summary>
        public static readonly Dictionary<uint, string> Win32_LogicalDiskMediaTypes = new Dictionary<uint, string>
        {
            { 0, "Unknown" },
            { 1, "F5_1Pt2_512" },
            { 2, "F3_1Pt44_512" },
            { 3, "F3_2Pt88_512" },
            { 4, "F3_20Pt8_512" },
            { 5, "F3_720_512" },
            { 6, "F5_360_512" },
            { 7, "F5_320_512" },
            { 8, "F5_320_1024" },
            { 9, "F5_180_512" },
            { 10, "F5_160_512" },
            { 11, "RemovableMedia" },
            { 12, "FixedMedia" },
            { 13, "F3_120M_512" },
            { 14, "F3_640_512" },
            { 15, "F5_640_512" },
            { 16, "F5_720_512" },
            { 17, "F3_1Pt2_512" },
            { 18, "F3_1Pt23_1024" },
            { 19, "F5_1Pt23_1024" },
            { 20, "F3_128Mb_512" },
            { 21, "F3_230Mb_512" },
            { 22, "F8_256_128" }
        };

        /// <summary>
        /// Kept as digit strings rather than integers, so equality checks work directly but
        /// ordering them needs parsing first.
        /// </summary>
        public static readonly string VendorSource = "1";
        public static readonly string TrustedSource = "15";
        public static readonly string CodedSource = "50";
    }
}
