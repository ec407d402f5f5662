/*
 * Carries out remote Windows administration reads and actions against one target computer per
 * call. Each public method takes the computer name and works through one or more of these: a CIM
 * session (root\cimv2 by default, or a root\ccm client namespace), a remote registry session, the
 * ADSI WinNT provider, administrative-share UNC paths, the remote Task Scheduler, or the WtsApi32
 * type. No state carries over between calls, so the methods can be called in any order. A few
 * private helpers are shared by several public methods: the three profile sources, the
 * explorer.exe owner scan, tool copying and UNC path building. Many reads catch failures per
 * section and leave fields unset or filled with the error text. Actions throw when WMI reports a
 * non-zero return code, and several of them start command lines on the target with fixed sleeps
 * between steps.
 */
#nullable enable
using Microsoft.Extensions.Logging;
using Microsoft.Win32.TaskScheduler;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Abstractions.RegistryInterfaces;
using Obvilix.Core.Plugins.Base.Exceptions;
using Obvilix.Core.Plugins.Base.Services.Actions;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.DirectoryServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Thread = System.Threading.Thread;

namespace Obvilix.RightClickTools.Plugins.SystemInformation;

/// <summary>
/// Keeps only the injected services, so one instance can answer calls for any number of computers.
/// Sessions are requested from the providers inside each method, usually once for every namespace
/// the method needs.
/// </summary>
public class SystemInformation2 : ISystemInformationPlugin, IObvilixServerPluginInterface
{
    private readonly ILogger<SystemInformation2> _logger;
    /// <summary>
    /// Hands out CIM sessions keyed by computer name and, when given, a namespace such as
    /// root\ccm\ClientSDK.
    /// </summary>
    private readonly IObvilixCimSessionProvider _sessionProvider;
    private readonly IRegistrySessionProvider _registrySessionProvider;
    private readonly IReadOnlyPluginSettingProvider _settingProvider;
    /// <summary>
    /// Local folder that holds the Shutdown Tool and toast application files, which are copied to
    /// targets from here.
    /// </summary>
    private readonly IDataStoreDirectory _dataStoreDirectory;
    /// <summary>
    /// Consulted only by SystemInformationCollection, before any query is made against the target.
    /// </summary>
    private readonly IComputerPrerequisiteChecker _computerPrerequisiteChecker;
    /// <summary>
    /// Used only to write license files next to the toast application on the target.
    /// </summary>
    private readonly ILicenseService _licenseService;

    /// <summary>
    /// Stores the dependencies and opens nothing, so building the object never contacts a remote
    /// computer.
    /// </summary>
    public SystemInformation2(ILogger<SystemInformation2> logger,
        IObvilixCimSessionProvider sessionProvider,
        IRegistrySessionProvider registrySessionProvider,
        IReadOnlyPluginSettingProvider settingProvider,
        IDataStoreDirectory dataStoreDirectory,
        IComputerPrerequisiteChecker computerPrerequisiteChecker,
        ILicenseService licenseService)
    {
        _logger = logger;
        _sessionProvider = sessionProvider;
        _registrySessionProvider = registrySessionProvider;
        _settingProvider = settingProvider;
        _dataStoreDirectory = dataStoreDirectory;
        _computerPrerequisiteChecker = computerPrerequisiteChecker;
        _licenseService = licenseService;
    }

    /// <summary>
    /// Builds the general view in stages. The operating system query, the computer system query and
    /// the manufacturer check sit outside any try, so a failure in them ends the call with an
    /// exception. The BIOS, registry version, pending restart and MAC address stages each have
    /// their own empty catch. A failing stage leaves only its own fields unset and the later stages
    /// still run.
    /// </summary>
    public async Task<GeneralSystemInformation> GetGeneralInformation(
        string name)
    {
        var result = new GeneralSystemInformation();
        // Both sessions are opened up front; the registry session is used only by the stages that
        // open HKLM.
        var session = _sessionProvider.GetSession(name);
        var registrySession = _registrySessionProvider.GetSession(name);

        // First() throws when a query returns no instance, and nothing catches it here, so the
        // whole call fails.
        var win32OperatingSystem = session.QueryInstances("select * from Win32_OperatingSystem").First();
        var win32ComputerSystem = session.QueryInstances("select * from Win32_ComputerSystem").First();
        var manufacturer = win32ComputerSystem["Manufacturer"].Value as string;
        var model = win32ComputerSystem["Model"].Value as string;
        // When the manufacturer string contains the hard-coded text in any letter case, the model
        // comes from the Version property of Win32_ComputerSystemProduct. Otherwise the Model of
        // Win32_ComputerSystem is kept.
        if (manufacturer.IndexOf("lenovo", StringComparison.OrdinalIgnoreCase) >= 0)
        {
            var win32ComputerSystemProduct = session.QueryInstances("select * from Win32_ComputerSystemProduct").First();
            model = win32ComputerSystemProduct["Version"].Value as string;
        }
        result.InstallDate = win32OperatingSystem["InstallDate"].Value as DateTime?;
        result.LastBootTime = win32OperatingSystem["LastBootUpTime"].Value as DateTime?;
        result.OperatingSystem = win32OperatingSystem["Caption"].Value as string;
        // SerialNumber starts out as CSDVersion. The BIOS stage overwrites it once it reaches its
        // serial assignment. If that stage fails before that point, the CSDVersion value remains.
        result.SerialNumber = win32OperatingSystem["CSDVersion"].Value as string;
        result.Manufacturer = manufacturer;
        result.Model = model;
        result.Domain = win32ComputerSystem["Domain"].Value as string;
        result.ConsoleUser = win32ComputerSystem["UserName"].Value as string;
        // ServicePack holds the OS version string at this point; the registry stage may append the
        // update build revision to it later.
        result.ServicePack = win32OperatingSystem["Version"].Value as string;

        try
        {
            // Any failure in this block is swallowed, including a missing BIOS instance. Fields
            // assigned before the failing statement keep their values.
            var bios = session.QueryInstances("select * from Win32_BIOS").First();
            result.BIOSReleaseDate = bios["ReleaseDate"].Value as DateTime?;
            result.BIOSVersion = bios["SMBIOSBIOSVersion"].Value as string;
            result.SerialNumber = bios["SerialNumber"].Value as string;
        }
        catch
        {
        }

        try
        {
            // The key is read through the remote registry session of the target. The release label
            // uses DisplayVersion when it is not null and falls back to ReleaseId otherwise.
            using var hklm = await registrySession.OpenBaseKey(ObvilixRegistryHive.LocalMachine,
                ObvilixRegistryView.Default);
            using var key = hklm.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
            var currentVersionDisplay = key.GetValue("DisplayVersion");
            if (currentVersionDisplay != null)
            {
                result.OsReleaseId = currentVersionDisplay.ToString();
            }
            else
            {
                result.OsReleaseId = key.GetValue("ReleaseId").ToString();
            }

            if (!string.IsNullOrEmpty(result.ServicePack))
            {
                // Appends UBR after a dot: Version 10.0.1 with UBR 5 gives 10.0.1.5. It is skipped
                // when Version was empty, so the result never starts with a bare dot.
                result.ServicePack = result.ServicePack + '.' + key.GetValue("UBR").ToString();
            }
        }
        catch
        {
        }

        // Pending restart is decided in two tiers. The client SDK answer is used when it comes
        // back as a bool. Otherwise three registry markers are checked, and any one that is
        // present means true. PendingRestart stays null only when this whole stage throws.
        try
        {
            bool? pendingrestart = null;
            try
            {
                // Opens a second CIM session on root\ccm\ClientSDK and calls the static
                // DetermineIfRebootPending method. If the call throws, or RebootPending is not a
                // bool, pendingrestart stays null and the registry fallback below runs.
                var methodResults =
                    _sessionProvider.GetSession(name, @"root\ccm\ClientSDK")
                        .InvokeMethod("CCM_ClientUtilities", "DetermineIfRebootPending");
                pendingrestart = methodResults.OutParameters["RebootPending"].Value as bool?;
            }
            catch
            {
                // ignored
            }

            if (pendingrestart == null)
            {
                using var hklm = await registrySession.OpenBaseKey(ObvilixRegistryHive.LocalMachine,
                    ObvilixRegistryView.Default);
                // hasRestarted starts false and each check can only set it to true, so the order
                // of the three checks does not change the result.
                var hasRestarted = false;
                // Key only exists if there is an update that needs a restart
                if (hklm.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\WindowsUpdate\Auto Update\RebootRequired") !=
                    null)
                {
                    hasRestarted = true;
                }

                // Key only exists if there is a feature update that needs a restart
                if (hklm.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Component Based Servicing\RebootPending") !=
                    null)
                {
                    hasRestarted = true;
                }

                // Key can exist with a null value if only certain applications are running
                // This will need checked separately if the other two methods do not show a restart
                using (var sessionManager = hklm.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Session Manager"))
                {
                    // The null-conditional operator covers a missing Session Manager key. A value
                    // that reads back as null does not count as pending.
                    if (sessionManager?.GetValue("PendingFileRenameOperations") != null)
                    {
                        hasRestarted = true;
                    }
                }

                pendingrestart = hasRestarted;
            }

            result.PendingRestart = pendingrestart;
        }
        catch
        {
        }

        try
        {
            // Every adapter with a non-empty MAC is appended with a trailing " / ". Two adapters
            // give "AA / BB / ", and the check after the loop trims this to "AA / BB".
            foreach (var instance in session
                         .QueryInstances("select * from Win32_NetworkAdapterConfiguration"))
            {
                if (!string.IsNullOrEmpty(instance["MACAddress"].Value as string))
                {
                    result.MacAddress += (instance["MACAddress"].Value as string) + " / ";
                }
            }

            if (!string.IsNullOrEmpty(result.MacAddress) && result.MacAddress.EndsWith(" / "))
            {
                // LastIndexOf finds the final separator, so only the trailing one is cut and the
                // inner separators stay.
                result.MacAddress = result.MacAddress.Substring(0, result.MacAddress.LastIndexOf(" / "));
            }
        }
        catch
        {
        }

        return result;
    }

    /// <summary>
    /// Pairs each Win32_PnPSignedDriver row with the Win32_PnPEntity that has the same DeviceID,
    /// using an inner join. A driver without a matching entity is left out, and an entity that
    /// matches several drivers produces one row per driver. The LINQ pipeline is deferred, so the
    /// property reads and casts run when the caller enumerates the result, not inside this method.
    /// </summary>
    public IEnumerable<DeviceDriver> GetDrivers(string name)
    {
        var drivers = new List<DeviceDriver>();

        var session = _sessionProvider.GetSession(name);

        var driverResults = session.QueryInstances("select * from Win32_PnPSignedDriver");

        var deviceResults = session.QueryInstances("select * from Win32_PnPEntity");

        // Both key selectors produce object, so the string DeviceID can be compared with the raw
        // CIM value. The default comparer then falls back to string equality, which is
        // case-sensitive. IsSigned treats a null value as false. ConfigManagerErrorCode is unboxed
        // as exactly uint before the cast to DeviceState, so any other boxed type throws during
        // enumeration.
        return driverResults.Select(driver => new { driver, deviceID = driver["DeviceID"].Value as string })
            .Join(deviceResults,
                arg => (object)arg.deviceID,
                device => device["DeviceID"].Value,
                (arg, device) => new DeviceDriver()
                {
                    IsSigned = arg.driver["IsSigned"].Value != null && (bool)arg.driver["IsSigned"].Value,
                    DeviceClass = arg.driver["DeviceClass"].Value as string,
                    DeviceID = arg.driver["DeviceID"].Value as string,
                    DeviceName = arg.driver["DeviceName"].Value as string,
                    DriverDate = arg.driver["DriverDate"].Value as DateTime?,
                    DriverVersion = arg.driver["DriverVersion"].Value as string,
                    DeviceState = (DeviceState)(uint)device["ConfigManagerErrorCode"].Value
                });
    }

    /// <summary>
    /// Finds exactly one Win32_PnPEntity by DeviceID and calls its Enable or Disable method. A
    /// missing device raises ArgumentException and a non-zero WMI return code raises
    /// InvalidOperationException, both logged first. More than one match makes SingleOrDefault
    /// throw without a log entry.
    /// </summary>
    public DeviceStateChangeResult SetDeviceState(string computerName, string deviceID, bool enabled)
    {
        var session = _sessionProvider.GetSession(computerName);
        IEnumerable<IObvilixCimInstance> devices;
        try
        {
            // Backslashes are doubled before quotes are escaped, so the backslashes added for
            // quotes are not doubled again. For example, PCI\VEN_1 becomes PCI\\VEN_1 inside the
            // WQL string literal.
            devices = session.QueryInstances(
                "select * from Win32_PnPEntity where DeviceID = \"" + deviceID.Replace(@"\", @"\\").Replace("\"", "\\\"") + "\"");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "SetDeviceState() - Failed to look up {DeviceID} on {Name}", deviceID, computerName);
            // The lookup error is logged with the device and computer, then rethrown unchanged to
            // the caller.
            throw;
        }

        var device = devices.SingleOrDefault();
        if (device == null)
        {
            _logger.LogError("SetDeviceState() - Device {DeviceID} does not exist on {Name}", deviceID, computerName);
            throw new ArgumentException("Device " + deviceID + " does not exist on " + computerName);
        }

        // The method name passed to InvokeMethod is the literal Enable or Disable, so no other CIM
        // method can be reached through this flag.
        var newState = enabled ? "Enable" : "Disable";

        var result = session.InvokeMethod(device, newState);
        // The return value is unboxed directly as uint, so it must arrive as exactly that type.
        var wmiReturnCode = (uint)result.ReturnValue.Value;
        if (wmiReturnCode != 0)
        {
            // newState + 'd' turns Enable/Disable into Enabled/Disabled for the log text; the
            // exception message builds the same word inside its interpolated string.
            _logger.LogError(
                "SetDeviceState() - Failed to set state of device {DeviceID} on {Name} to {NewState}. WMI return code was {WmiReturnCode}.",
                deviceID, computerName, newState + 'd', wmiReturnCode);
            throw new InvalidOperationException(
                $"Failed to set state of device {deviceID} on {computerName} to {newState}d. WMI return code was {wmiReturnCode}.");
        }

        // rebootNeeded is unboxed as bool from the method's out parameters. The device name comes
        // from the instance queried before the state change.
        return new DeviceStateChangeResult
            {
                DeviceName = (string)device["Name"].Value, RebootNeeded = (bool)result.OutParameters["rebootNeeded"].Value, DeviceID = deviceID,
                WmiReturnCode = wmiReturnCode
            };
    }

    /// <summary>
    /// Maps each Win32_QuickFixEngineering row to a WindowsUpdate. InstalledOn arrives as a string
    /// and is parsed with the current culture. A null or unparseable value leaves InstalledOn at
    /// its default instead of failing the row.
    /// </summary>
    public IEnumerable<WindowsUpdate> GetUpdates(string name)
    {
        var updates = new List<WindowsUpdate>();

        var results = _sessionProvider.GetSession(name).QueryInstances(@"select * from Win32_QuickFixEngineering");

        foreach (var instance in results)
        {
            var update = new WindowsUpdate
            {
                Caption = instance["Caption"].Value as string, Description = instance["Description"].Value as string,
                HotfixID = instance["HotFixID"].Value as string, InstalledBy = instance["InstalledBy"].Value as string
            };
            DateTime result;
            if (DateTime.TryParse(instance["InstalledOn"].Value as string, out result))
            {
                update.InstalledOn = result;
            }

            updates.Add(update);
        }

        return updates;
    }

    /// <summary>
    /// Merges three profile sources into one list keyed by the lower-cased profile path, in this
    /// order: WMI profiles, registry ProfileList entries, then folders on the users share. A later
    /// source adds paths not seen before and copies only its own flag (InRegistry or
    /// ProfilePathExists) onto existing entries, so WMI data such as SID and Loaded is kept. Each
    /// source fails on its own and is only logged.
    /// </summary>
    public async Task<IEnumerable<UserProfile>> GetUserProfiles(string name)
    {
        var results = new List<UserProfile>();
        var profiles = new Dictionary<string, UserProfile>();

        try
        {
            foreach (var profile in GetUserProfilesWmi(name))
            {
                // Dictionary.Add throws on a duplicate key. Two WMI rows whose paths are equal
                // after lower-casing therefore end the WMI source at that point, and profiles
                // added before it stay.
                profiles.Add(profile.ProfilePath.ToLower(), profile);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "GetUserProfiles() - Error retrieving WMI profiles for {Name}", name);
        }

        try
        {
            foreach (var profile in await GetUserProfilesRegistry(name))
            {
                if (!profiles.ContainsKey(profile.ProfilePath.ToLower()))
                {
                    profiles.Add(profile.ProfilePath.ToLower(), profile);
                }

                // Runs for new and existing entries alike; for an entry added just above, it
                // writes back the same value.
                profiles[profile.ProfilePath.ToLower()].InRegistry = profile.InRegistry;
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "GetUserProfiles() - Error retrieving registry profiles for {Name}", name);
        }

        try
        {
            foreach (var profile in GetUserProfilesFileSystem(name))
            {
                if (!profiles.ContainsKey(profile.ProfilePath.ToLower()))
                {
                    profiles.Add(profile.ProfilePath.ToLower(), profile);
                }

                // Same rule as the registry merge: only ProfilePathExists is copied onto an entry
                // that already exists.
                profiles[profile.ProfilePath.ToLower()].ProfilePathExists = profile.ProfilePathExists;
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "GetUserProfiles() - Error retrieving file system profiles for {Name}", name);
        }

        // The final list keeps the dictionary's enumeration order; no sorting is applied.
        foreach (var profile in profiles.Values)
        {
            if (string.IsNullOrEmpty(profile.SID) && !string.IsNullOrEmpty(profile.UserName))
            {
                try
                {
                    // The bare user name, taken from the last path segment, is translated by the
                    // machine running this code, not by the target. A name it cannot map throws;
                    // the error is logged and SID stays empty.
                    var ntaccount = new NTAccount(profile.UserName);
                    var sid = ntaccount.Translate(typeof(SecurityIdentifier)) as SecurityIdentifier;
                    profile.SID = sid?.ToString();
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "GetUserProfiles() - Error translating user name to SID for {Name}", name);
                }
            }

            results.Add(profile);
        }

        return results;
    }

    /// <summary>
    /// Walks the profile on a thread-pool task and always returns a result. UserName is the last
    /// path segment, so C:\Users\abc gives abc. SizeInBytes keeps its default when the walk throws.
    /// The elapsed time is logged at debug level whether or not the walk succeeded.
    /// </summary>
    public async Task<UserProfileSize> GetUserProfileSize(string name, string profilePath)
    {
        return await Task.Run(async () =>
        {
            var stopwatch = Stopwatch.StartNew();
            
            var result = new UserProfileSize();
            var profilePathParts = profilePath.Split('\\');
            result.UserName = profilePathParts[profilePathParts.Length - 1];
            result.ProfilePath = profilePath;

            try
            {
                var size = await GetDirectorySize(name, profilePath);
                result.SizeInBytes = size;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "GetUserProfileSize() failed for name: {Name} and Path: {ProfilePath}", name, profilePath);
            }

            stopwatch.Stop();

            _logger.LogDebug("GetUserProfileSize executed in {ElapsedMilliseconds} ms for name: {Name} and Path: {ProfilePath}",
                stopwatch.ElapsedMilliseconds, name, profilePath);

            return result;
        });
    }

    /// <summary>
    /// Turns the local path into an administrative share path: C:\Users\abc on PC1 becomes
    /// \\PC1\C$\Users\abc. Every colon is replaced, not only the one after the drive letter.
    /// FileSystemEnumerable collects entries across all subdirectories. Only FileInfo entries add
    /// their Length to the total, which is kept as a double.
    /// </summary>
    private async Task<double> GetDirectorySize(string computerName, string directoryPath)
    {
        var size = 0.0;
        var uncPath = $"\\\\{computerName}\\{directoryPath.Replace(':', '$')}";
        var directoryInfo = new DirectoryInfo(uncPath);

        var fsEnumerable = new FileSystemEnumerable(directoryInfo, "*.*", SearchOption.AllDirectories, _logger);

        // Entries are gathered before the try, so an exception raised while gathering is not
        // handled here. It reaches the catch in GetUserProfileSize.
        var fileSystemInfos = await fsEnumerable.GetFileSystemInfosAsync();
        try
        {
            foreach (var info in fileSystemInfos)
            {
                if (info is FileInfo fileInfo)
                {
                    try
                    {
                        // An access error on one file is logged as a warning and any other error
                        // as an error. Either way that file adds nothing and the sum continues
                        // with the next entry.
                        size += fileInfo.Length;
                        _logger.LogDebug($"{fileInfo.ToString()}");
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        _logger.LogWarning(ex,
                            "Skipping inaccessible file: {FileFullName}. Exception: {Message}",
                            fileInfo.FullName, ex.Message);
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex,
                            "Error accessing file: {FileFullName}. Exception: {Message}",
                            fileInfo.FullName, ex.Message);
                    }
                }
            }
        }
        catch (UnauthorizedAccessException ex)
        {
            _logger.LogWarning(ex,
                "Skipping inaccessible directory: {DirectoryInfoFullName}. Exception: {Message}",
                directoryInfo.FullName,
                ex.Message);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex,
                "Error accessing directory: {DirectoryInfoFullName}. Exception: {Message}",
                directoryInfo.FullName,
                ex.Message);
        }

        return size;
    }

    /// <summary>
    /// Reads Win32_UserProfile rows whose Special flag is not true and marks each one InWMI.
    /// UserName is the last segment of LocalPath. Loaded is kept as text, and a null value is
    /// reported as False. A row with a null LocalPath makes Split throw, which ends the whole WMI
    /// source in the caller.
    /// </summary>
    private IList<UserProfile> GetUserProfilesWmi(string computerName)
    {
        var results = new List<UserProfile>();

        foreach (var instance in _sessionProvider.GetSession(computerName)
                     .QueryInstances(@"select * from Win32_UserProfile where Special != 'True'"))
        {
            var profilePathParts = (instance["LocalPath"].Value as string).Split('\\');
            var profile = new UserProfile
            {
                UserName = profilePathParts[profilePathParts.Length - 1], ProfilePath = instance["LocalPath"].Value as string,
                InWMI = true, SID = instance["SID"].Value as string,
                Loaded = instance["Loaded"].Value == null ? "False" : (instance["Loaded"].Value).ToString(),
                LastUsed = instance["LastUseTime"].Value as DateTime?
            };
            results.Add(profile);
        }

        return results;
    }

    /// <summary>
    /// Enumerates the ProfileList subkeys of HKLM on the target. Only subkeys whose upper-cased
    /// name starts with S-1-5-21 or S-1-12-1 are kept, each becoming a profile with InRegistry set.
    /// ProfileImagePath defaults to an empty string when absent, and UserName is filled only when a
    /// path exists.
    /// </summary>
    private async Task<IList<UserProfile>> GetUserProfilesRegistry(string computerName)
    {
        var results = new List<UserProfile>();
        using (var hklm = await _registrySessionProvider.GetSession(computerName).OpenBaseKey(ObvilixRegistryHive.LocalMachine, ObvilixRegistryView.Default))
        {
            using (var key = hklm.OpenSubKey(@"software\microsoft\windows nt\currentversion\profilelist"))
            {
                foreach (var subKeyName in key.GetSubKeyNames())
                {
                    using (var subKey = key.OpenSubKey(subKeyName))
                    {
                        // The SID is stored upper-cased, so its letter case may differ from the
                        // SID that WMI reports. The merge keys on path, not SID, so this does not
                        // split one profile into two entries.
                        var subKeyNameUpper = subKeyName.ToUpper();
                        if (!string.IsNullOrEmpty(subKeyNameUpper))
                        {
                            if (subKeyNameUpper.StartsWith("S-1-5-21") || subKeyNameUpper.StartsWith("S-1-12-1"))
                            {
                                var profile = new UserProfile() {SID = subKeyNameUpper, ProfilePath = subKey.GetValue("ProfileImagePath", "")?.ToString(), InRegistry = true};
                                if (!string.IsNullOrEmpty(profile.ProfilePath))
                                {
                                    var profilePathParts =
                                        profile.ProfilePath.Split('\\');
                                    profile.UserName = profilePathParts[profilePathParts.Length - 1];
                                }

                                results.Add(profile);
                            }
                        }
                    }
                }
            }
        }

        return results;
    }

    private IList<UserProfile> GetUserProfilesFileSystem(string computerName)
    {
        var results = new List<UserProfile>();

        // Try to find a valid users or documents and settings system folder on the C or D disk
        var path = Directory.Exists(@"\\" + computerName + @"\c$\users") ? @"\\" + computerName + @"\c$\users" :
            Directory.Exists(@"\\" + computerName + @"\d$\users") ? @"\\" + computerName + @"\d$\users" :
            Directory.Exists(@"\\" + computerName + @"\c$\documents and settings") ?
            @"\\" + computerName + @"\c$\documents and settings" :
            Directory.Exists(@"\\" + computerName + @"\d$\documents and settings") ?
            @"\\" + computerName + @"\d$\documents and settings" : @"\\" + computerName + @"\c$\users";

        foreach (var profileFolder in Directory.GetDirectories(path))
        {
            // Names are upper-cased and tested with EndsWith, so any folder whose name merely ends
            // in DEFAULT, PUBLIC or the other two strings is skipped too, such as one named
            // XDEFAULT.
            if (!(profileFolder.ToUpper().EndsWith("ALL USERS") || profileFolder.ToUpper().EndsWith("DEFAULT") ||
                profileFolder.ToUpper().EndsWith("DEFAULT USER") || profileFolder.ToUpper().EndsWith(@"PUBLIC")))
            {
                var profile = new UserProfile();
                var folderParts = profileFolder.Split('\\');
                profile.UserName = folderParts[folderParts.Length - 1];
                if (path.Contains('$'))
                {
                    var drive = profileFolder.Substring(0, path.IndexOf('$'));
                    //Make sure we are doing this properly, we don't want it like "G:\\C"
                    drive = drive.Substring(drive.LastIndexOf('\\') + 1) + ":";
                    var profilePath = profileFolder.Substring(profileFolder.IndexOf('$') + 1,
                        profileFolder.Length - profileFolder.IndexOf('$') - 1);
                    profile.ProfilePath = drive + profilePath;
                }
                else
                {
                    profile.ProfilePath = profileFolder;
                }

                // Every folder listed here exists, so the flag is set true; GetUserProfiles copies
                // it onto a matching WMI or registry entry.
                profile.ProfilePathExists = true;
                results.Add(profile);
            }
        }

        return results;
    }

    /// <summary>
    /// Refuses domain controllers, then walks every group on the computer through the ADSI WinNT
    /// provider. It returns one row per member, with the member name, its parent's name as the
    /// domain, and the group. A member whose binding throws still gets a row, with an empty domain
    /// and the exception message as the member name.
    /// </summary>
    public IEnumerable<LocalGroupMember> GetAllLocalGroupMembers(string name)
    {
        var members = new List<LocalGroupMember>();

        // Capture the DomainRole of the device
        var lookupComputerSession = _sessionProvider.GetSession(name);
        var lookupComputerSystemQuery = "select * from Win32_ComputerSystem";
        var lookupComputerSystemResult = lookupComputerSession.QueryInstances(lookupComputerSystemQuery);
        ushort? domainRole = null;
        // If several Win32_ComputerSystem instances come back, the last one's DomainRole wins.
        // With none, domainRole stays null and the switch lets the computer through.
        foreach (var instance in lookupComputerSystemResult)
        {
            domainRole = instance["DomainRole"].Value as ushort?;
        }

        // Skip the domain controllers, they have no local groups
        switch (domainRole)
        {
            case 4:     // Primary Domain Controller
            case 5:     // Backup Domain Controller
                // Callers receive an exception here, not an empty list, for roles 4 and 5.
                throw new Exception("Skipping Domain Controller");
            default:
                break;
        }

        using (var computer = new DirectoryEntry("WinNT://" + name + ",computer"))
        {
            // RefreshCache loads the computer object's properties before its Children collection
            // is enumerated.
            computer.RefreshCache();
            foreach (DirectoryEntry group in computer.Children)
            {
                if (group.SchemaClassName == "Group")
                {
                    // The members result is enumerated as a plain IEnumerable. Each item is
                    // wrapped in its own DirectoryEntry so Name and Parent.Name can be read, and
                    // that entry is disposed after the row is added.
                    foreach (var member in group.Invoke("members", null) as IEnumerable)
                    {
                        try
                        {
                            using (DirectoryEntry member2 = new DirectoryEntry(member))
                            {
                                members.Add(new LocalGroupMember()
                                {
                                    MemberDomain = member2.Parent.Name,
                                    MemberName = member2.Name,
                                    Group = group.Name,
                                    ComputerName = name
                                });
                            }
                        }
                        catch (Exception ex)
                        {
                            _logger.LogError("GetAllLocalGroupMembers()", ex);
                            members.Add(new LocalGroupMember()
                            {
                                MemberDomain = "",
                                MemberName = ex.Message,
                                Group = group.Name,
                                ComputerName = name
                            });
                        }
                    }
                }
            }

            return members;
        }
    }

    /// <summary>
    /// Removes userDomain\memberName from the named group through its WinNT path. Only the COM
    /// error whose message says the member does not exist is handled. In that case the method
    /// retries by matching memberName against member names in RemoveSidFromGroup. Every other
    /// failure, including a group that cannot be found, propagates.
    /// </summary>
    public void DeleteLocalGroupMember(string name, string memberName, string userDomain, string group)
    {
        using (var computer = new DirectoryEntry("WinNT://" + name + ",computer"))
        {
            computer.RefreshCache();
            using (var groupMember = computer.Children.Find(group, "group"))
            {
                try
                {
                    groupMember.Invoke("Remove", "WinNT://" + userDomain + '/' + memberName);
                    groupMember.CommitChanges();
                    _logger.LogDebug("Member removed successfully.");
                }
                catch (System.Reflection.TargetInvocationException ex) when (ex.InnerException is System.Runtime.InteropServices.COMException comEx && comEx.Message.Contains("A member could not be added to or removed from the local group because the member does not exist"))
                {
                    _logger.LogDebug(ex, "The specified user does not exist in AD. Attempting to remove using the SID...");
                    RemoveSidFromGroup(name, memberName, group);
                }
            }
        }
    }

    /// <summary>
    /// Binds the computer again, walks the group's members, removes the first member whose Name
    /// equals the given value exactly, and stops. When nothing matches, nothing is removed and no
    /// error is raised.
    /// </summary>
    private void RemoveSidFromGroup(string computerName, string sid, string groupName)
    {
        // Connect to the computer
        using (var localGroupEntry = new DirectoryEntry($"WinNT://{computerName},computer"))
        {
            // Find the local group
            using (var groupEntry = localGroupEntry.Children.Find(groupName, "group"))
            {
                // Iterate through the members of the group
                foreach (var member in (IEnumerable)groupEntry.Invoke("Members"))
                {
                    using (var memberEntry = new DirectoryEntry(member))
                    {
                        if (memberEntry.Name == sid)
                        {
                            groupEntry.Invoke("Remove", memberEntry.Path);
                            break;
                        }
                    }
                }
            }
        }
    }
    public void AddLocalGroupMember(string name, string memberName, string userDomain, string group)
    {
        using (var computer = new DirectoryEntry("WinNT://" + name + ",computer"))
        {
            computer.RefreshCache();

            using (var groupMember = computer.Children.Find(group, "group"))
            {
                groupMember.Invoke("Add", "WinNT://" + userDomain + '/' + memberName);
                groupMember.CommitChanges();
            }
        }
    }

    /// <summary>
    /// Picks the gpupdate target from the two flags: user only, computer only, or the untargeted
    /// command when both or neither are set. echo N answers gpupdate's log off or restart question
    /// with no. With updateUserPolicy, the command runs once per distinct explorer.exe owner
    /// through a temporary scheduled task under that user's account. Otherwise it runs directly on
    /// the target through hidden process creation.
    /// </summary>
    public void GroupPolicyUpdate(string name, bool updateComputerPolicy, bool updateUserPolicy)
    {
        var command = "cmd /c echo N | gpupdate /force";
        if (updateUserPolicy && !updateComputerPolicy)
        {
            command = "cmd /c echo N | gpupdate /Target:User /force";
        }
        if (updateComputerPolicy && !updateUserPolicy)
        {
            command = "cmd /c echo N | gpupdate /Target:Computer /force";
        }

        var locationsUpdated = new HashSet<string>();
        var session = _sessionProvider.GetSession(name);
        if (updateUserPolicy)
        {
            var results = session.QueryInstances("select * from Win32_Process where Name='explorer.exe'");
            _logger.LogDebug("GroupPolicyUpdate() - Number of explorer processes found = " + results.Count());
            var owner = "";
            foreach (IObvilixCimInstance instance in results)
            {
                //Get the owner who is running explorer
                var explorerOwnerResult = session.InvokeMethod(instance, "GetOwner");
                owner = explorerOwnerResult.OutParameters["Domain"].Value + "\\" + explorerOwnerResult.OutParameters["User"].Value;
                if (!locationsUpdated.Contains(owner))
                {
                    locationsUpdated.Add(owner);
                    //create a scheduled task to force update the users user space
                    var startTime = DateTime.Now;
                    var endTime = startTime.AddDays(1);
                    var exe = "schtasks.exe";
                    var arguments =
                        $"/create /RU \"{owner}\" /SC DAILY /SD {startTime.ToString("MM/dd/yyyy")} /ST 00:02 /ED {endTime.ToString("MM/dd/yyyy")} /Z /F /TN \"Temp_GPUpdate_Task\" /TR \"{command}\"";
                    // Each schtasks step is launched without waiting for it to finish. The fixed
                    // 10 second and 1 second sleeps are the only ordering between create, run and
                    // delete. Every user reuses the same task name, created fresh and deleted in
                    // turn.
                    session.Win32_Process_CreateProcessHidden(exe + " " + arguments);
                    Thread.Sleep(10000);
                    arguments = "/run /i /tn \"Temp_GPUpdate_Task\"";
                    session.Win32_Process_CreateProcessHidden(exe + " " + arguments);
                    Thread.Sleep(1000);
                    arguments = "/delete /f /tn \"Temp_GPUpdate_Task\"";
                    session.Win32_Process_CreateProcessHidden(exe + " " + arguments);
                }
            }
        }
        else
            session.Win32_Process_CreateProcessHidden(command);
    }

    /// <summary>
    /// Lists every Win32_Process with owner, command line, path, PID, memory and name. GetOwner is
    /// invoked per process. When it throws, UserName stays unset and the row is still returned.
    /// When it returns null parts, the name is just a backslash.
    /// </summary>
    public IEnumerable<RunningProcess> GetRunningProcesses(string name)
    {
        var returnResults = new List<RunningProcess>();
        var session = _sessionProvider.GetSession(name);
        var results = session.QueryInstances("select * from Win32_Process");
        foreach (IObvilixCimInstance instance in results)
        {
            var process = new RunningProcess();

            try
            {
                var owner = session.InvokeMethod(instance, "GetOwner");
                process.UserName = owner.OutParameters["Domain"].Value + "\\" + owner.OutParameters["User"].Value;
            }
            catch
            {
            }

            process.CommandLine = instance["CommandLine"].Value as string;
            process.ExecutablePath = instance["ExecutablePath"].Value as string;
            // Working set bytes go through integer division by 1024 and get a K suffix, so
            // 2,050,000 bytes gives 2001 K. A null size yields just " K".
            process.Memory = ((instance["WorkingSetSize"].Value as ulong?) / 1024).ToString() + " K";
            process.PID = instance["ProcessId"].Value as uint?;
            process.ProcessName = instance["Name"].Value as string;

            returnResults.Add(process);
        }

        return returnResults;
    }

    public void ResetBitLockerRecoveryPassword(string name)
    {
        const string updateBitlockerKey = @"\temp\updateBitlockerKey.cmd";
        var session = _sessionProvider.GetSession(name);
        var operatingSystemResult = session.QueryInstances("select * from Win32_OperatingSystem").First();
        var remoteFileName =
            @"\\" + name + @"\" + (operatingSystemResult["WindowsDirectory"].Value + updateBitlockerKey).Replace(':',
                '$');


        // Each script line runs manage-bde from SystemDirectory against SystemDrive, in this
        // order: disable protectors, delete the recovery password protectors, add a new recovery
        // password, back it up to AD, and re-enable protectors. The backup step therefore runs
        // after the new password exists.
        var fileContents = operatingSystemResult["SystemDirectory"].Value + @"\manage-bde.exe -protectors -disable " + operatingSystemResult["SystemDrive"].Value + "\r\n";
        fileContents = fileContents + operatingSystemResult["SystemDirectory"].Value + @"\manage-bde.exe -protectors -delete " + operatingSystemResult["SystemDrive"].Value + " -type RecoveryPassword\r\n";
        fileContents = fileContents + operatingSystemResult["SystemDirectory"].Value + @"\manage-bde.exe -protectors -add " + operatingSystemResult["SystemDrive"].Value + " -RecoveryPassword\r\n";
        fileContents = fileContents + operatingSystemResult["SystemDirectory"].Value + @"\manage-bde.exe -protectors -adbackup " + operatingSystemResult["SystemDrive"].Value + "\r\n";
        fileContents = fileContents + operatingSystemResult["SystemDirectory"].Value + @"\manage-bde.exe -protectors -enable " + operatingSystemResult["SystemDrive"].Value + "\r\n";
        File.WriteAllText(remoteFileName, fileContents);
        // cmd.exe runs on the target, so the script is referenced by its local path built from
        // WindowsDirectory, not by the share path used to write it.
        session.Win32_Process_CreateProcessHidden(operatingSystemResult["SystemDirectory"].Value + @"\cmd.exe /c " + operatingSystemResult["WindowsDirectory"].Value + updateBitlockerKey);
    }

    /// <summary>
    /// When skipIfUserLoggedIn is set and explorer.exe owners are found, the method returns "Users
    /// logged in: " followed by their names and does not shut down. Otherwise it starts
    /// shutdown.exe on the target through WMI process creation. It returns Success without
    /// inspecting the result of that process creation.
    /// </summary>
    public string ShutdownComputer(string name, bool restart, bool skipIfUserLoggedIn, int countdownTime = 0, string userMessage = "")
    {
        var resultTextMessage = @"Success";

        if (skipIfUserLoggedIn)
        {
            var usersLoggedIn = "";
            var users = getLoggedInUsers(name);
            foreach (var user in users)
            {
                usersLoggedIn = usersLoggedIn + user + "; ";
            }
            if (!string.IsNullOrEmpty(usersLoggedIn))
            {
                // Cuts the trailing "; ", so "A\x; B\y; " becomes "A\x; B\y".
                usersLoggedIn = usersLoggedIn.Substring(0, usersLoggedIn.LastIndexOf("; "));
                resultTextMessage = "Users logged in: " + usersLoggedIn;
                return resultTextMessage;
            }
        }

        // /m     : Computer Name
        // /f     : Force closing
        // /r     : Restart
        // /t     : countdown timer in seconds
        // /c     : comment / display message to user

        string command = @"shutdown.exe /m \\" + name + @" /t " + countdownTime.ToString() + " /f";
        // The command names the computer with /m even though it runs on that computer. For PC1, 60
        // seconds, restart and message hi, the command is shutdown.exe /m \\PC1 /t 60 /f /r /c
        // "hi".
        if (restart)
        {
            command = command + " /r";
        }
        else
        {
            command = command + " /s";
        }
        // Double quotes in the message become apostrophes so they cannot end the /c argument. A
        // null message leaves /c with an empty quoted string.
        command = command + " /c \"" + userMessage?.Replace("\"", "'") + "\"";

        _logger.LogDebug("ShutdownComputer() - Command = " + command);

        _sessionProvider.GetSession(name).Win32_Process_CreateProcess(command);
        return resultTextMessage;
    }

    /// <summary>
    /// Requires the Shutdown Tool folder, its exe and the TaskScheduler DLL in the local data
    /// store, and throws before any copy if one is missing. It copies both files into the target's
    /// Windows directory; a copy failure is only logged. With no explorer.exe owners it falls back
    /// to ShutdownComputer without the user check. Otherwise it creates, runs and deletes a
    /// one-time SYSTEM task that starts the tool.
    /// </summary>
    public string ShutdownComputerWithPrompt(string name, bool restart, int countdownTime = 0, string userMessage = "")
    {
        var usersPromptedForShutdown = new HashSet<string>();

        var appPath = Path.Combine(_dataStoreDirectory.GetDirectory(), "Shutdown Tool");
        if (!Directory.Exists(appPath))
        {
            throw new DirectoryNotFoundException("Path '" + appPath + "' not found");
        }

        var exeName = "Shutdown Tool.exe";
        var session = _sessionProvider.GetSession(name);
        var osResult = session.QueryInstances("select * from Win32_OperatingSystem").First();
        _logger.LogDebug("ShutdownComputer() - Path = " + appPath);

        var sourceExePath = Path.Combine(appPath, exeName);
        if (!System.IO.File.Exists(sourceExePath))
        {
            throw new FileNotFoundException("File '" + sourceExePath + "' not found");
        }

        var sourceTaskPath = Path.Combine(appPath, "Microsoft.Win32.TaskScheduler.dll");
        if (!System.IO.File.Exists(sourceTaskPath))
        {
            throw new FileNotFoundException("File '" + sourceTaskPath + "' not found");
        }

        // The share path comes from WindowsDirectory with every colon replaced, so C:\Windows on
        // PC1 gives \\PC1\C$\Windows.
        var destPath = @"\\" + name + @"\" + osResult["WindowsDirectory"].Value.ToString().Replace(':', '$');
        try
        {
            File.Copy(sourceExePath, Path.Combine(destPath, exeName), true);
            File.Copy(sourceTaskPath, Path.Combine(destPath, @"Microsoft.Win32.TaskScheduler.dll"),
                true);
        }
        catch (Exception ex)
        {
            // Copy failures are tolerated. The task below always points at the copy in the Windows
            // directory, whichever version is there.
            _logger.LogDebug("ShutdownComputer() - Failed to copy shutdown tool, continuing", ex);
        }

        var usersLoggedIn = getLoggedInUsers(name);
        if (usersLoggedIn.Count == 0)
        {
            return ShutdownComputer(name, restart, false, countdownTime, userMessage);
        }
        // The break at the end of the body means only the first logged-in user is processed, so
        // one task is created and run. The returned text still lists every user found. The tool
        // runs as SYSTEM, not as that user.
        foreach (var user in usersLoggedIn)
        {
            // The quotes around the exe path and the message are written as \" so they survive
            // inside the double-quoted /TR value. With the standard WindowsDirectory the action
            // reads \"C:\Windows\Shutdown Tool.exe\" -noui=true -time=60 -purpose=restart
            // -message=\"hi\".
            var cmd = @"\""" + Path.Combine(osResult["WindowsDirectory"].Value as string, exeName).ToString() + @"\"" -noui=true -time=" + countdownTime.ToString() + @" -purpose=";
            if (restart)
            {
                cmd = cmd + "restart";
            }
            else
            {
                cmd = cmd + "shutdown";
            }
            cmd = cmd + @" -message=\""" + userMessage?.Replace("\"", "'") + @"\""";

            var taskName = @"ObvilixShutdown";
            // /SC ONCE with a fixed past start date, because the task is started explicitly with
            // /run and deleted afterwards. /F replaces any existing task of that name.
            var command = @"schtasks.exe /create /S " + name + @" /RU SYSTEM /SC ONCE /SD 01/01/2015 /ST 00:00 /F /TN " + taskName + @" /TR """ + cmd + @"""";
            _logger.LogDebug("ShutdownComputer() - Executing command: " + command);
            session.Win32_Process_CreateProcess(command);
            Thread.Sleep(1000);
            command = @"schtasks.exe /run /S " + name + @" /TN " + taskName;
            _logger.LogDebug("ShutdownComputer() - Executing command: " + command);
            session.Win32_Process_CreateProcess(command);
            Thread.Sleep(1000);
            command = @"schtasks.exe /delete /S " + name + @" /TN " + taskName + @" /F";
            _logger.LogDebug("ShutdownComputer() - Executing command: " + command);
            session.Win32_Process_CreateProcess(command);
            break;
        }

        return "Gave " + string.Join(", ", usersLoggedIn) + " a prompt to cancel";
    }

    /// <summary>
    /// Parses each Win32_LoggedOnUser association's reference strings for domain, user name and
    /// logon ID. It drops SYSTEM, LOCAL SERVICE, NETWORK SERVICE and names containing UMFD- or
    /// DWM-. Entries are not deduplicated, so a user with several logon sessions appears once per
    /// session.
    /// </summary>
    public IEnumerable<LoggedOnUser> GetLoggedOnUsers(string computerName)
    {
        var results = new List<LoggedOnUser>();
        var returnResults = new List<string>();
        var loggedonuser = _sessionProvider.GetSession(computerName).QueryInstances("select * from win32_loggedonuser");
        foreach (var result in loggedonuser)
        {
            // For an Antecedent such as \\.\root\cimv2:Win32_Account.Domain="DOM",Name="bob", one
            // split on .Domain= leaves "DOM",Name="bob". Splitting on the comma then gives domain
            // DOM and name bob once the quotes and prefixes are stripped. A comma inside either
            // value would shift these parts.
            var antecedent = (result["Antecedent"].Value as string).Split(new[] { ".Domain=" }, 2, StringSplitOptions.None)[1].Split(',');
            var domain = antecedent[0].Replace("\"", "").Replace("Domain=", "");
            var username = antecedent[1].Replace("\"", "").Replace("Name=", "");
            // A Dependent such as \\.\root\cimv2:Win32_LogonSession.LogonId="12345" splits on dots
            // into \\, \root\cimv2:Win32_LogonSession and LogonId="12345", so index 2 yields
            // 12345.
            var logonId =
                (result["Dependent"].Value as string).Split('.')[2].Replace("\"", "")
                                                  .Replace("LogonId=", "");
            // SYSTEM, LOCAL SERVICE and NETWORK SERVICE are compared case-insensitively. UMFD- and
            // DWM- are matched case-sensitively anywhere in the name.
            if (username.ToUpper() != "SYSTEM" && !username.Contains("UMFD-") && !username.Contains("DWM-") && username.ToUpper() != "LOCAL SERVICE" &&
                username.ToUpper() != "NETWORK SERVICE")
            {
                results.Add(new LoggedOnUser()
                {
                    Domain = domain,
                    LogonId = logonId,
                    Name = username
                });
            }
        }
        return results;
    }

    /// <summary>
    /// Calls Win32Shutdown with Flags 0, or 4 when forceLogOff is set, on every
    /// Win32_OperatingSystem instance. A non-zero return code throws with that code in the message.
    /// </summary>
    public void LogOffUser(string name, bool forceLogOff = false)
    {
        //https://msdn.microsoft.com/en-us/library/windows/desktop/aa394058(v=vs.85).aspx
        int logOffMethod = 0; //Logoff
        if (forceLogOff)
        {
            // Flag 4 is the forced variant of the log off flag 0, so applications are closed
            // without waiting for them.
            logOffMethod = 4;
        }
        var session = _sessionProvider.GetSession(name);
        var operatingSystemResult = session.QueryInstances("select * from win32_operatingsystem");
        foreach (IObvilixCimInstance operatingSystem in operatingSystemResult)
        {
            var logOffResult =
                session.InvokeMethod(operatingSystem, "win32shutdown", new ObvilixCimMethodParametersCollection() { new ObvilixCimMethodParameter() { Name = "Flags", Value = logOffMethod } });
            if ((uint)logOffResult.ReturnValue.Value != 0)
            {
                throw new Exception("Log off failed with exit code " + logOffResult.ReturnValue.Value);
            }
        }
    }

    /// <summary>
    /// Counts interactive (type 2) and remote interactive (type 10) logon sessions and calls
    /// Win32Shutdown on the operating system instance once per session, with the same flags each
    /// time. The session itself is not passed to the call. With no such sessions nothing is
    /// invoked. The first failure is logged and rethrown, so the remaining calls do not happen.
    /// </summary>
    public void LogOffAllUsers(string name, bool forceLogOff = false)
    {
        int logOffMethod = 0; //Logoff
        if (forceLogOff)
        {
            logOffMethod = 4;
        }
        var session = _sessionProvider.GetSession(name);
        var logonSessions =
            session.QueryInstances("select * from win32_logonsession where logontype = 10 or logontype = 2");
        var operatingSystem = session.QueryInstances("select * from win32_operatingsystem").First();
        foreach (var logonSession in logonSessions)
        {
            try
            {
                var logOffResult = session.InvokeMethod(operatingSystem,
                    "win32shutdown", new ObvilixCimMethodParametersCollection() { new ObvilixCimMethodParameter() { Name = "Flags", Value = logOffMethod } });
                if ((uint)logOffResult.ReturnValue.Value != 0)
                {
                    throw new Exception("Log off failed with exit code " + logOffResult.ReturnValue.Value);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "LogOffAllUsers() - Log off failed on {Name}", name);
                throw;
            }
        }
    }

    /// <summary>
    /// Starts shutdown.exe /a on the target itself, which aborts a shutdown still counting down
    /// there, such as one from ShutdownComputer with countdownTime above zero.
    /// </summary>
    public void CancelShutdown(string name)
    {
        var command = @"shutdown.exe /a";
        _sessionProvider.GetSession(name).Win32_Process_CreateProcess(command);
    }

    /// <summary>
    /// Opens a WtsApi32 object for the computer and returns its session list. CloseServer runs in
    /// finally before the using block disposes the object, and any exception is rethrown to the
    /// caller.
    /// </summary>
    public IEnumerable<SessionInformation> GetUserSessions(string computerName)
    {
        using (var server = new WtsApi32(computerName))
        {
            var sessionInformation = new List<SessionInformation>();
            try
            {
                sessionInformation = server.GetUserSessions();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                server.CloseServer();
            }
            return sessionInformation;
        }
    }
    /// <summary>
    /// With promptUser, a warning box offering OK, or OK and Cancel when allowUserCancel is set, is
    /// sent to the session with true and waitForResponseTime as the wait arguments. Only a CANCEL
    /// result stops the log off. Any other result, and the no-prompt path, log the session off and
    /// report Success.
    /// </summary>
    public SessionLogoffResult LogOffUserSession(string computerName, int sessionId, bool promptUser = true, bool allowUserCancel = false, int waitForResponseTime = 60, string message = "You will be logged off this device.")
    {
        using (var server = new WtsApi32(computerName))
        {
            try
            {
                if (promptUser)
                {
                    // The box style is a bit combination: the icon value ORed with the button set
                    // value.
                    var messageBoxType = (int)MessageBoxIcon.WARNING;
                    if (allowUserCancel)
                    {
                        messageBoxType = messageBoxType | (int)MessageBoxType.OKCANCEL;
                    }
                    else
                    {
                        messageBoxType = messageBoxType | (int)MessageBoxType.OK;
                    }

                    if (server.SendMessageToUserSession(sessionId, message, "Log Off", messageBoxType, true, waitForResponseTime) == MessageBoxResult.CANCEL)
                    {
                        return SessionLogoffResult.UserCancelled;
                    }
                    else
                    {
                        server.LogoffSession(sessionId, true);
                        return SessionLogoffResult.Success;
                    }
                }
                else
                {
                    server.LogoffSession(sessionId, true);
                    return SessionLogoffResult.Success;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                server.CloseServer();
            }
        }
    }

    /// <summary>
    /// Combines the button set, default button and icon into one style value by ORing their integer
    /// values. It passes that value with the wait options to the WtsApi32 call and returns its
    /// MessageBoxResult unchanged.
    /// </summary>
    public MessageBoxResult SendMessageToUserSession(string computerName, int sessionId, string title, string message, bool waitForResponse = false, int waitForResponseTime = 0, MessageBoxType messageBoxType = MessageBoxType.OK, MessageBoxDefault messageBoxDefault = MessageBoxDefault.BUTTON1, MessageBoxIcon messageBoxIcon = MessageBoxIcon.NONE)
    {
        using (var server = new WtsApi32(computerName))
        {
            try
            {
                var messageType = (int)messageBoxType | (int)messageBoxDefault | (int)messageBoxIcon;
                return server.SendMessageToUserSession(sessionId, message, title,
                    messageType, waitForResponse,
                    waitForResponseTime);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                server.CloseServer();
            }
        }
    }

    /// <summary>
    /// Sends the same box to every session that has a user name and collects results in session
    /// order. Sessions without a user name add no entry, so the result can be shorter than the
    /// session list. A failing send ends the loop and its exception reaches the caller instead of a
    /// partial list.
    /// </summary>
    public IEnumerable<MessageBoxResult> SendMessageAllUsers(string computerName, string title, string message, bool waitForResponse = false, int waitForResponseTime = 0, MessageBoxType messageBoxType = MessageBoxType.OK, MessageBoxDefault messageBoxDefault = MessageBoxDefault.BUTTON1, MessageBoxIcon messageBoxIcon = MessageBoxIcon.NONE)
    {
        using (var server = new WtsApi32(computerName))
        {
            var messageBoxResults = new List<MessageBoxResult>();
            try
            {
                var sessions = server.GetUserSessions();
                var messageType = (int)messageBoxType | (int)messageBoxDefault | (int)messageBoxIcon;
                foreach (var session in sessions)
                {
                    if (!string.IsNullOrEmpty(session.UserName))
                    {
                        messageBoxResults.Add(server.SendMessageToUserSession(session.SessionId, message, title,
                            messageType, waitForResponse,
                            waitForResponseTime));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                server.CloseServer();
            }
            return messageBoxResults;
        }
    }

    /// <summary>
    /// Removes a profile in three steps. First it deletes the matching Win32_UserProfile instances,
    /// then the SID's subkey under ProfileList in HKLM. Then it runs rd /s /q on the profile folder
    /// twice, each time waiting up to about 31 seconds for that process to exit. An empty SID
    /// throws ArgumentNullException before anything on the target is touched.
    /// </summary>
    public async Task DeleteProfile(string computer, string sid)
    {
        if (string.IsNullOrEmpty(sid))
        {
            throw new ArgumentNullException("sid", "User's SID can not be null");
        }

        var session = _sessionProvider.GetSession(computer);
        var registrySession = _registrySessionProvider.GetSession(computer);
        // Backslashes are doubled and single quotes get a backslash so the SID can sit inside the
        // single-quoted WQL literal.
        var profiles = session.QueryInstances("select * from Win32_UserProfile where SID = '" + sid.Replace(@"\", @"\\").Replace("'", @"\'") + "'");
        var profilePath = "";
        foreach (var profile in profiles)
        {
            // Loaded is unboxed as bool. A loaded profile aborts the call before its own instance
            // is deleted, but instances deleted earlier in this loop stay deleted.
            if ((bool)profile["Loaded"].Value)
            {
                throw new Exception("User profile loaded, skipping deletion");
            }

            // profilePath ends up as the LocalPath of the last deleted instance; with no match it
            // stays empty.
            profilePath = profile["LocalPath"].Value as string;
            session.DeleteInstance(profile);
        }


        using (var hklm = await registrySession.OpenBaseKey(ObvilixRegistryHive.LocalMachine, ObvilixRegistryView.Default))
        {
            var regPathToProfile = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\ProfileList";
            using (var regKeyToProfile = hklm.OpenSubKey(regPathToProfile, true))
            {
                // The key is opened writable. If it is missing, KeyNotFoundException is thrown
                // after the WMI instances are already gone.
                if (regKeyToProfile == null)
                {
                    throw new KeyNotFoundException("Could not find registry key " + regPathToProfile);
                }

                regKeyToProfile.DeleteSubKey(sid, false);
            }
        }

        // rd runs on the target, so the local path from WMI is used as is; the quotes around it
        // allow spaces.
        var deleteCommand = "cmd /c rd /s /q \"" + profilePath + "\"";
        var result = session.Win32_Process_CreateProcess(deleteCommand);
        var countDown = 30;
        // Polls once a second for the process with the ProcessId returned by creation. countDown
        // runs from 30 down to -1, so there are at most 31 one-second sleeps before giving up, and
        // the loop leaves as soon as the process is gone.
        while (session.QueryInstances("select * from Win32_Process where ProcessID='" + result.OutParameters["ProcessId"].Value + "'").Count() >= 1)
        {
            if (countDown < 0)
            {
                break;
            }
            Thread.Sleep(1000);
            countDown = countDown - 1;
        }
        
        // The same rd command is started a second time with its own wait, after the first one has
        // exited or timed out.
        result = session.Win32_Process_CreateProcess(deleteCommand);
        countDown = 30;
        while (session.QueryInstances("select * from Win32_Process where ProcessID='" + result.OutParameters["ProcessId"].Value + "'").Count() >= 1)
        {
            if (countDown < 0)
            {
                break;
            }
            Thread.Sleep(1000);
            countDown = countDown - 1;
        }
    }

    /// <summary>
    /// Looks up the process by PID, copies its details into the returned RunningProcess, then calls
    /// Terminate with Reason 0. A non-zero return code or a failing call is logged and rethrown. If
    /// no process has that PID, nothing is terminated and an empty RunningProcess is returned.
    /// </summary>
    public RunningProcess KillProcess(string name, uint processId)
    {
        RunningProcess process = new RunningProcess();
        var session = _sessionProvider.GetSession(name);
        var results = session.QueryInstances("select * from Win32_Process where ProcessID ='" + processId.ToString() + "'");
        foreach (IObvilixCimInstance instance in results)
        {
            process.CommandLine = instance["CommandLine"].Value as string;
            process.ExecutablePath = instance["ExecutablePath"].Value as string;
            process.Memory = ((instance["WorkingSetSize"].Value as ulong?) / 1024).ToString() + " K";
            process.PID = instance["ProcessId"].Value as uint?;
            process.ProcessName = instance["Name"].Value as string;
            try
            {
                var result = session.InvokeMethod(instance, "Terminate",
                    new ObvilixCimMethodParametersCollection() { new ObvilixCimMethodParameter() { Name = "Reason", Value = 0 } });
                if ((uint)result.ReturnValue.Value != 0)
                {
                    throw new Exception("Terminate failed with return code " + result.ReturnValue.Value);
                }
            }
            catch (Exception ex)
            {
                // access denied can occur for processes running as the system
                // user, so log the failure and pass it on to the caller
                _logger.LogError(ex, "KillProcess()");
                throw;
            }
        }

        return process;
    }

    /// <summary>
    /// Fills a summary row for one computer. OnOff describes reachability, and every other section
    /// loads only when its flag is set. A prerequisite or DNS failure returns early with only
    /// ComputerName and OnOff filled. Most sections catch their own error and write the message
    /// into whichever of their fields are still empty, keeping values already set. The pending
    /// restart section overwrites its field with the message, and the inventory section ignores its
    /// error.
    /// </summary>
    public async Task<SystemInformationCollectionResult> SystemInformationCollection(string name, bool loadComputerSystemInformation, bool loadClientCacheInformation, bool loadClientCacheUsageInformation, bool loadConfigMgrClientInformation, bool loadInventoryData, bool loadNetworkInformation, bool loadOperatingSystemInformation, bool loadPendingRestart)
    {
        var returnResult = new SystemInformationCollectionResult();
        returnResult.ComputerName = name;
        try
        {
            // ComputerNotOnException, NameMismatchException and any other failure each map to
            // their own OnOff text and end the call.
            await _computerPrerequisiteChecker.CheckComputerPrerequisites(name);
        }
        catch (ComputerNotOnException)
        {
            //Computer is off, clear fields and return
            returnResult.OnOff = "Off";
            return returnResult;
        }
        catch (NameMismatchException)
        {
            returnResult.OnOff = "Computer Name Mismatch";
            return returnResult;
        }
        catch (Exception ex)
        {
            returnResult.OnOff = ex.Message;
            //Something is wrong with prerequisites
            return returnResult;
        }

        // This setting only changes the OnOff label; reaching here already means the prerequisite
        // check passed.
        if (!await _settingProvider.PingComputerBeforeRunningTools())
        {
            returnResult.OnOff = "On / Off Check Disabled";
        }
        else
        {
            returnResult.OnOff = "On";
        }

        try
        {
            // When reverse lookup is enabled and the pinged address maps to a different short host
            // name, the call stops with "DNS reverse lookup error". An exception from the lookup
            // puts its message in OnOff instead.
            if (await _settingProvider.DnsReverseLookup() && !DnsNameMatch(name))
            {
                returnResult.OnOff = "DNS reverse lookup error";
                return returnResult;
            }
        }
        catch (Exception ex)
        {
            _logger.LogError("SystemInformationCollection()", ex);
            returnResult.OnOff = ex.Message;
            //Something is wrong with getting the device name from the dns server, skip it
            return returnResult;
        }

        var rootCIMv2session = _sessionProvider.GetSession(name);

        if (loadComputerSystemInformation)
        {
            try
            {
                var computerSystems = rootCIMv2session.QueryInstances("select * from Win32_ComputerSystem");
                // With several instances the last one's values win. The manufacturer substitution
                // matches the one in GetGeneralInformation.
                foreach (IObvilixCimInstance computerSystem in computerSystems)
                {
                    returnResult.Domain = (string)computerSystem["Domain"].Value;
                    returnResult.ConsoleUser = (string)computerSystem["UserName"].Value;
                    returnResult.Model = (string)computerSystem["Model"].Value;
                    if (((string)computerSystem["Manufacturer"].Value).IndexOf("lenovo", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        var computerSystemProducts = rootCIMv2session.QueryInstances("select * from Win32_ComputerSystemProduct");
                        var computerSystemProduct = computerSystemProducts.First();
                        returnResult.Model = (string)computerSystemProduct["Version"].Value;
                    }
                }
            }
            catch (Exception ex)
            {
                if (string.IsNullOrEmpty(returnResult.Domain))
                {
                    returnResult.Domain = ex.Message;
                }
                if (string.IsNullOrEmpty(returnResult.ConsoleUser))
                {
                    returnResult.ConsoleUser = ex.Message;
                }
                if (string.IsNullOrEmpty(returnResult.Model))
                {
                    returnResult.Model = ex.Message;
                }
            }
        }

        if (loadOperatingSystemInformation)
        {
            try
            {
                var osResults = rootCIMv2session.QueryInstances("select * from Win32_OperatingSystem");
                var operatingrSystem = osResults.First();
                returnResult.LastRestartTime =
                    operatingrSystem["LastBootUpTime"].Value as DateTime?;
                returnResult.OperatingSystem = (string)operatingrSystem["Caption"].Value;
            }
            catch (Exception ex)
            {
                if (string.IsNullOrEmpty(returnResult.OperatingSystem))
                {
                    returnResult.OperatingSystem = ex.Message;
                }
            }
        }

        if (loadNetworkInformation)
        {
            try
            {
                foreach (var adapterConfiguration in rootCIMv2session.QueryInstances(@"select * from Win32_NetworkAdapterConfiguration"))
                {
                    if (!string.IsNullOrEmpty((string)adapterConfiguration["MACAddress"].Value))
                    {
                        // MACs and addresses are joined with " / ". Only IP strings containing a
                        // dot are kept, which leaves out IPv6 addresses written in colon form.
                        returnResult.MacAddress += (string)adapterConfiguration["MACAddress"].Value + " / ";
                    }
                    if ((adapterConfiguration["IPAddress"].Value) is string[])
                    {
                        foreach (var ip in ((string[])adapterConfiguration["IPAddress"].Value))
                        {
                            if (!string.IsNullOrEmpty((ip)) && ((ip).Contains('.')))
                            {
                                returnResult.IpAddress += ip + " / ";
                            }
                        }
                    }
                }
                if (!string.IsNullOrEmpty(returnResult.MacAddress) && returnResult.MacAddress.EndsWith(" / "))
                {
                    returnResult.MacAddress = returnResult.MacAddress.Substring(0, returnResult.MacAddress.LastIndexOf(" / "));
                }
                if (!string.IsNullOrEmpty(returnResult.IpAddress) && returnResult.IpAddress.EndsWith(" / "))
                {
                    returnResult.IpAddress = returnResult.IpAddress.Substring(0, returnResult.IpAddress.LastIndexOf(" / "));
                }
            }
            catch (Exception ex)
            {
                if (string.IsNullOrEmpty(returnResult.MacAddress))
                {
                    returnResult.MacAddress = ex.Message;
                }
                if (string.IsNullOrEmpty(returnResult.IpAddress))
                {
                    returnResult.IpAddress = ex.Message;
                }
            }
        }

        // cacheSize stays 0 unless the CacheConfig query below succeeds, and the usage section
        // divides by it.
        var cacheSize = 0;
        // The sessions for the root\ccm namespaces in this and the later sections are requested
        // whether or not their sections are enabled.
        IObvilixCimSession cacheSoftAgentMgtSession = _sessionProvider.GetSession(name, @"root\ccm\SoftMgmtAgent");
        if ((loadClientCacheInformation) | (loadClientCacheUsageInformation))
        {
            try
            {
                var configResults = cacheSoftAgentMgtSession.QueryInstances(@"select * from CacheConfig where ConfigKey='Cache'");
                var result = configResults.First();
                // Size is unboxed as exactly int; the same value is also kept as text for display.
                cacheSize = (int)result["Size"].Value;
                returnResult.CacheSize = result["Size"].Value.ToString();
                returnResult.CachePath = (string)result["Location"].Value;
            }
            catch (Exception ex)
            {
                if (string.IsNullOrEmpty(returnResult.CacheSize))
                {
                    returnResult.CacheSize = ex.Message;
                }
                if (string.IsNullOrEmpty(returnResult.CachePath))
                {
                    returnResult.CachePath = ex.Message;
                }
            }
        }
        if (loadClientCacheUsageInformation)
        {
            try
            {
                var cacheInfoResults = cacheSoftAgentMgtSession.QueryInstances(@"select * from CacheInfoEx");
                var cacheItemCount = 0;
                var cacheUsedSize = 0;
                var mbConversion = 1024;
                // ContentSize values are summed as int, divided by 1024 and labelled MB. A sum of
                // 2,097,152 gives 2048 MB; with cacheSize 5120 the used share is 100*2048/5120 =
                // 40 % and the free part is 3072 MB, or 60 %. All divisions are integer divisions,
                // so the percentages are truncated.
                foreach (var cacheInfoResult in cacheInfoResults)
                {
                    cacheItemCount = cacheItemCount + 1;
                    cacheUsedSize = cacheUsedSize + (int)cacheInfoResult["ContentSize"].Value;
                }
                cacheUsedSize = cacheUsedSize / mbConversion;
                returnResult.CacheUsedSize = cacheUsedSize.ToString() + " MB";
                // With cacheSize 0, this division throws DivideByZeroException after CacheUsedSize
                // is already set. The catch then fills only the three remaining fields with the
                // message.
                returnResult.CacheUsedPercent = ((100 * cacheUsedSize) / cacheSize).ToString() + " %";
                returnResult.CacheAvailableSize = (cacheSize - cacheUsedSize).ToString() + " MB";
                returnResult.CacheAvailablePercent = ((100 * (cacheSize - cacheUsedSize)) / cacheSize).ToString() + " %";
            }
            catch (Exception ex)
            {
                if (string.IsNullOrEmpty(returnResult.CacheAvailablePercent))
                {
                    returnResult.CacheAvailablePercent = ex.Message;
                }
                if (string.IsNullOrEmpty(returnResult.CacheAvailableSize))
                {
                    returnResult.CacheAvailableSize = ex.Message;
                }
                if (string.IsNullOrEmpty(returnResult.CacheUsedPercent))
                {
                    returnResult.CacheUsedPercent = ex.Message;
                }
                if (string.IsNullOrEmpty(returnResult.CacheUsedSize))
                {
                    returnResult.CacheUsedSize = ex.Message;
                }
            }
        }

        var ccmSession = _sessionProvider.GetSession(name, @"root\ccm");
        if (loadConfigMgrClientInformation)
        {
            try
            {
                var smsClientResults = ccmSession.QueryInstances("select * from SMS_Client");
                var client = smsClientResults.First();
                returnResult.ClientVersion = (string)client["ClientVersion"].Value;
                // GetAssignedSite is invoked as a static method on the SMS_Client class; the site
                // code comes from its sSiteCode out parameter.
                var assignedSite = ccmSession.InvokeMethod("SMS_Client", "GetAssignedSite");
                returnResult.SiteCode = assignedSite.OutParameters["sSiteCode"].Value as string;
            }
            catch (Exception ex)
            {
                if (string.IsNullOrEmpty(returnResult.ClientVersion))
                {
                    returnResult.ClientVersion = ex.Message;
                }
                if (string.IsNullOrEmpty(returnResult.SiteCode))
                {
                    returnResult.SiteCode = ex.Message;
                }
            }
        }

        var smsClientUtilsSession = _sessionProvider.GetSession(name, @"root\ccm\ClientSDK");
        if (loadPendingRestart)
        {
            try
            {
                var clientUtilitiesMethodResults = smsClientUtilsSession.InvokeMethod("CCM_ClientUtilities", "DetermineIfRebootPending");
                // No registry fallback exists here. Any failure, including a null RebootPending
                // that cannot be unboxed, puts the exception message in PendingRestart.
                returnResult.PendingRestart = ((bool)clientUtilitiesMethodResults.OutParameters["RebootPending"].Value).ToString();
            }
            catch (Exception ex)
            {
                returnResult.PendingRestart = ex.Message;
            }
        }

        var smsInvAgtSession = _sessionProvider.GetSession(name, @"root\ccm\InvAgt");
        if (loadInventoryData)
        {
            try
            {
                var actionResults = smsInvAgtSession.QueryInstances(@"select * from InventoryActionStatus");
                foreach (var actionResult in actionResults)
                {
                    // The action whose ID ends in 2 fills the software dates and the one ending in
                    // 1 fills the hardware dates. Other actions are ignored, and any error is
                    // swallowed, leaving these dates null.
                    if ((string)actionResult["InventoryActionID"].Value == @"{00000000-0000-0000-0000-000000000002}")
                    {
                        returnResult.LastSoftwareInventoryScanCycle = ((DateTime?)actionResult["LastCycleStartedDate"].Value);
                        returnResult.LastSoftwareInventoryReport = ((DateTime?)actionResult["LastReportDate"].Value);
                    }
                    if ((string)actionResult["InventoryActionID"].Value == @"{00000000-0000-0000-0000-000000000001}")
                    {
                        returnResult.LastHardwareInventoryCycle = ((DateTime?)actionResult["LastCycleStartedDate"].Value);
                        returnResult.LastHardwareInventoryReport = ((DateTime?)actionResult["LastReportDate"].Value);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        return returnResult;
    }

    /// <summary>
    /// Pings the name to get an address, reverse-resolves that address and compares the first
    /// labels case-insensitively. pc1.corp.example resolving back to PC1.other.example matches,
    /// since both short names are pc1. Errors from the ping or the lookup are not caught here.
    /// </summary>
    private bool DnsNameMatch(string computerName)
    {
        using (Ping pingSender = new Ping())
        {
            var result = default(PingReply);
            result = pingSender.Send(computerName);
            string shortName = computerName.Split('.')[0];
            _logger.LogDebug("DnsNameMatch() - Computer Name = " + computerName);
            _logger.LogDebug("DnsNameMatch() - Short Name = " + shortName);

            var dnsName = Dns.GetHostEntry(result.Address); //reverse dns lookup
            _logger.LogDebug("DnsNameMatch() - DNS Entry Hostname = " + dnsName.HostName);
            var dnsShortName = dnsName.HostName.Split('.')[0];
            _logger.LogDebug("DnsNameMatch() - DNS Short Name = " + dnsShortName);
            if (dnsShortName.ToLower() == shortName.ToLower())
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Registers a task in the target's Task Scheduler that runs as SYSTEM and shuts down or
    /// restarts on the requested schedule. When neither skipIfUserLoggedIn nor
    /// giveUserPromptToCancel is set, the action is plain shutdown.exe. Otherwise the action is the
    /// Shutdown Tool copied into the target's Windows directory, with -skipifuserloggedon added
    /// when skipping. The task is created or updated under taskName in the root folder.
    /// </summary>
    public void ScheduleShutdown(string name, bool restart, bool skipIfUserLoggedIn, bool giveUserPromptToCancel, string taskName, DateTime startDate, ScheduleFrequency frequency, ScheduleModifier modifier, DateFormat dateFormat, int delay = 0, string userMessage = "", DateTime? endDate = default(DateTime?))
    {
        var toolName = Path.Combine(_dataStoreDirectory.GetDirectory(), "Shutdown Tool");
        var osResult = _sessionProvider.GetSession(name).QueryInstances("select * from Win32_OperatingSystem").First();
        var windowsDir = osResult["WindowsDirectory"].Value as string;

        var scriptName = @"Shutdown Tool.exe";
        var preCommand = false;

        string exePath;
        string arguments;

        var shutdownCommand = restart ? "restart" : "shutdown";

        if (!skipIfUserLoggedIn && !giveUserPromptToCancel)
        {
            _logger.LogDebug($"ScheduleShutdown() - Force {shutdownCommand}, using shutdown.exe");
            exePath = @"shutdown.exe";
            var rebootCommand = restart ? "/r" : "/s";
            // Restart with delay 300 gives /r /f /t 300, followed by /c and the quoted message
            // when one is given.
            arguments = string.Format(@"{0} /f /t {1}", rebootCommand, delay);
            if (!string.IsNullOrWhiteSpace(userMessage))
            {
                arguments += @" /c """ + userMessage.Replace("\"", "'") + @"""";
            }
        }
        else
        {
            var powershellActionTitle = giveUserPromptToCancel ? $"Prompt if user logged in {shutdownCommand}" : $"Cancel if user logged in {shutdownCommand}";
            _logger.LogDebug($"ScheduleShutdown() - {powershellActionTitle}");
            preCommand = true;
            exePath = Path.Combine(windowsDir, scriptName).ToString();
            arguments = $"-noui=true -time={delay} -purpose={shutdownCommand}";
            if (skipIfUserLoggedIn)
            {
                arguments += " -skipifuserloggedon";
            }
            if (!string.IsNullOrWhiteSpace(userMessage))
            {
                arguments += " -message=\"" + userMessage.Replace("\"", "'") + "\"";
            }
        }

        if (preCommand)
        {
            _logger.LogDebug("ScheduleShutdown() - Copying Shutdown Tool files");
            var destPath = @"\\" + name + @"\" + windowsDir.Replace(':', '$');
            try
            {
                System.IO.File.Copy(Path.Combine(toolName, scriptName), Path.Combine(destPath, scriptName), true);
                System.IO.File.Copy(Path.Combine(toolName, @"Microsoft.Win32.TaskScheduler.dll"), Path.Combine(destPath, @"Microsoft.Win32.TaskScheduler.dll"), true);
                _logger.LogDebug("ScheduleShutdown() - Finished Copying Files");
            }
            catch (Exception ex)
            {
                _logger.LogDebug("ScheduleShutdown() - Failed to copy shutdown tool, continuing", ex);
                // A copy failure is tolerated only when the exe already exists at the destination.
                // Otherwise the exception is rethrown and no task is registered.
                if (!System.IO.File.Exists(Path.Combine(destPath, scriptName)))
                {
                    throw;
                }
            }
        }

        // The TaskService connects to the target's scheduler. The current Windows identity only
        // supplies the Author text.
        using (var taskService = new TaskService(@"\\" + name))
        {
            using (var identity = WindowsIdentity.GetCurrent())
            {
                using (var td = taskService.NewTask())
                {
                    td.RegistrationInfo.Version = new Version("1.2");
                    td.RegistrationInfo.Description =
                        "Schedule Shutdown";
                    td.RegistrationInfo.Source = "Obvilix Right Click Tools";
                    td.RegistrationInfo.Author = identity?.Name;
                    td.RegistrationInfo.Date = DateTime.UtcNow;
                    // SYSTEM with a service account logon needs no stored password and runs
                    // whether or not anyone is logged in.
                    td.Principal.UserId = "SYSTEM";
                    td.Principal.LogonType = TaskLogonType.ServiceAccount;

                    // Starts as a one-time trigger at startDate. The switch replaces it for the
                    // recurring frequencies, and Once keeps it.
                    Trigger trigger = new TimeTrigger(startDate);
                    _logger.LogDebug($"ScheduleShutdown() - Setting up trigger for {frequency} frequency with {modifier} modifier");
                    switch (frequency)
                    {
                        case ScheduleFrequency.Daily:
                            trigger = new DailyTrigger() { DaysInterval = 1 };
                            break;
                        case ScheduleFrequency.Weekly:
                            // The weekday comes from startDate by parsing its DayOfWeek name into
                            // DaysOfTheWeek, so a Tuesday start repeats on Tuesdays.
                            trigger = new WeeklyTrigger() { DaysOfWeek = (DaysOfTheWeek)Enum.Parse(typeof(DaysOfTheWeek), startDate.DayOfWeek.ToString()) };
                            break;
                        case ScheduleFrequency.Monthly:
                            if (modifier == ScheduleModifier.LastDay)
                            {
                                // LastDay uses a monthly trigger with RunOnLastDayOfMonth set.
                                trigger = new MonthlyTrigger(32) { RunOnLastDayOfMonth = true };
                            }
                            else
                            {
                                // Any other modifier names a week: its name plus Week is parsed
                                // into WhichWeek, so a modifier named X becomes XWeek. A modifier
                                // without such a counterpart makes Enum.Parse throw.
                                trigger = new MonthlyDOWTrigger((DaysOfTheWeek)Enum.Parse(typeof(DaysOfTheWeek), startDate.DayOfWeek.ToString()), MonthsOfTheYear.AllMonths, (WhichWeek)Enum.Parse(typeof(WhichWeek), modifier.ToString() + "Week"));
                            }
                            break;
                        case ScheduleFrequency.MonthlyByDate:
                            // MonthlyByDate repeats on startDate's day of the month, for example
                            // the 15th.
                            trigger = new MonthlyTrigger() {DaysOfMonth = new int[] {startDate.Day}};
                            break;
                        case ScheduleFrequency.Once:
                            break;
                    }

                    _logger.LogDebug($"ScheduleShutdown() - Enabling task with start date {startDate} and end date {endDate}");
                    trigger.Enabled = true;
                    // StartBoundary is set after the switch because the recurring triggers are
                    // built without a start.
                    trigger.StartBoundary = startDate;
                    if (endDate.HasValue)
                    {
                        // With an end date, the task is deleted one second after it expires.
                        trigger.EndBoundary = endDate.Value;
                        td.Settings.DeleteExpiredTaskAfter = TimeSpan.FromSeconds(1);
                    }
                    else if (frequency == ScheduleFrequency.Once)
                    {
                        //for schedule once tasks we want them to expire after they ran
                        trigger.EndBoundary = startDate.AddSeconds(1);
                        // A Once task without an end date gets an end boundary one second after
                        // its start, so it also expires and is deleted.
                        td.Settings.DeleteExpiredTaskAfter = TimeSpan.FromSeconds(1);
                    }

                    td.Triggers.Add(trigger);
                    _logger.LogDebug($"ScheduleShutdown() - Shutdown path: " + exePath + $", arguments: {arguments}");
                    td.Actions.Add(new ExecAction(exePath, arguments, null));
                    _logger.LogDebug("ScheduleShutdown() - Registering task " + taskName);
                    // Registration uses the definition's XML with CreateOrUpdate, so an existing
                    // task with the same name is replaced. The returned task object is disposed at
                    // once.
                    using (taskService.RootFolder.RegisterTask(
                        taskName, td.XmlText, TaskCreation.CreateOrUpdate, null, null,
                        TaskLogonType.S4U))
                    {
                    }
                }
            }
        }
    }

    /// <summary>
    /// Translates each Win32_Battery instance property by property. DeviceID becomes the name.
    /// Availability, BatteryStatus and Chemistry codes are matched as strings against fixed tables,
    /// and Status and EstimatedChargeRemaining are copied as text. A null coded value gives No
    /// Data, and a code outside its table leaves the field null.
    /// </summary>
    public IEnumerable<Battery> GetBatteryInformation(string ComputerName)
    {
        var results = new List<Battery>();
        var batteryResults = _sessionProvider.GetSession(ComputerName).QueryInstances("select * from win32_battery");
        foreach (var battery in batteryResults)
        {
            var item = new Battery();
            foreach (var property in battery)
            {
                if (property.Name == "DeviceID")
                {
                    item.BatteryName = property.Value.ToString();
                }

                if (property.Name == "Availability")
                {
                    if (property.Value == null)
                    {
                        item.BatteryAvailability = "No Data";
                    }
                    else
                    {
                        // Codes are compared through ToString, so a value of 3 matches "3" and
                        // gives Running or Full Power. Every comparison runs, but at most one can
                        // match.
                        if (property.Value.ToString() == "1")
                        {
                            item.BatteryAvailability = "Other";
                        }
                        if (property.Value.ToString() == "2")
                        {
                            item.BatteryAvailability = "Unknown";
                        }
                        if (property.Value.ToString() == "3")
                        {
                            item.BatteryAvailability = "Running or Full Power";
                        }
                        if (property.Value.ToString() == "4")
                        {
                            item.BatteryAvailability = "Warning";
                        }
                        if (property.Value.ToString() == "5")
                        {
                            item.BatteryAvailability = "In Test";
                        }
                        if (property.Value.ToString() == "6")
                        {
                            item.BatteryAvailability = "Not Applicable";
                        }
                        if (property.Value.ToString() == "7")
                        {
                            item.BatteryAvailability = "PowerOff";
                        }
                        if (property.Value.ToString() == "8")
                        {
                            item.BatteryAvailability = "Off Line";
                        }
                        if (property.Value.ToString() == "9")
                        {
                            item.BatteryAvailability = "Off Duty";
                        }
                        if (property.Value.ToString() == "10")
                        {
                            item.BatteryAvailability = "Degraded";
                        }
                        if (property.Value.ToString() == "11")
                        {
                            item.BatteryAvailability = "Not Installed";
                        }
                        if (property.Value.ToString() == "12")
                        {
                            item.BatteryAvailability = "Install Error";
                        }
                        if (property.Value.ToString() == "13")
                        {
                            item.BatteryAvailability = "Power Save - Unknown Status";
                        }
                        if (property.Value.ToString() == "14")
                        {
                            item.BatteryAvailability = "Power Save - Low Power Mode";
                        }
                        if (property.Value.ToString() == "15")
                        {
                            item.BatteryAvailability = "Power Save - Standby";
                        }
                        if (property.Value.ToString() == "16")
                        {
                            item.BatteryAvailability = "Power Cycle";
                        }
                        if (property.Value.ToString() == "17")
                        {
                            item.BatteryAvailability = "Power Save - Warning";
                        }
                    }
                }

                if (property.Name == "BatteryStatus")
                {
                    if (property.Value == null)
                    {
                        item.BatteryStatus = "No Data";
                    }
                    else
                    {
                        if (property.Value.ToString() == "1")
                        {
                            item.BatteryStatus = "The battery is discharging";
                        }
                        if (property.Value.ToString() == "2")
                        {
                            item.BatteryStatus = "The system has access to AC so no battery is being discharged. However, the battery is not neccessarily charging.";
                        }
                        if (property.Value.ToString() == "3")
                        {
                            item.BatteryStatus = "Fully Charged";
                        }
                        if (property.Value.ToString() == "4")
                        {
                            item.BatteryStatus = "Low";
                        }
                        if (property.Value.ToString() == "5")
                        {
                            item.BatteryStatus = "Critical";
                        }
                        if (property.Value.ToString() == "6")
                        {
                            item.BatteryStatus = "Charging";
                        }
                        if (property.Value.ToString() == "7")
                        {
                            item.BatteryStatus = "Charging and High";
                        }
                        if (property.Value.ToString() == "8")
                        {
                            item.BatteryStatus = "Charging and Low";
                        }
                        if (property.Value.ToString() == "9")
                        {
                            item.BatteryStatus = "Charging and Critical";
                        }
                        if (property.Value.ToString() == "10")
                        {
                            item.BatteryStatus = "Undefined";
                        }
                        if (property.Value.ToString() == "11")
                        {
                            item.BatteryStatus = "Partially Charged";
                        }
                    }
                }

                if (property.Name == "Chemistry")
                {
                    if (property.Value == null)
                    {
                        item.BatteryType = "No Data";
                    }
                    else
                    {
                        if (property.Value.ToString() == "1")
                        {
                            item.BatteryType = "Other";
                        }
                        if (property.Value.ToString() == "2")
                        {
                            item.BatteryType = "Unknown";
                        }
                        if (property.Value.ToString() == "3")
                        {
                            item.BatteryType = "Lead Acid";
                        }
                        if (property.Value.ToString() == "4")
                        {
                            item.BatteryType = "Nickel Cadmium";
                        }
                        if (property.Value.ToString() == "5")
                        {
                            item.BatteryType = "Nickel Metal Hydride";
                        }
                        if (property.Value.ToString() == "6")
                        {
                            item.BatteryType = "Lithium-ion";
                        }
                        if (property.Value.ToString() == "7")
                        {
                            item.BatteryType = "Zinc air";
                        }
                        if (property.Value.ToString() == "8")
                        {
                            item.BatteryType = "Lithium Polymer";
                        }
                    }
                }

                if (property.Name == "EstimatedChargeRemaining")
                {
                    item.EstimatedChargeRemaining = property.Value.ToString();
                }

                if (property.Name == "Status")
                {
                    if (property.Value == null)
                    {
                        item.BatteryCondition = "No Data";
                    }
                    else
                    {
                        item.BatteryCondition = property.Value.ToString();
                    }
                }
            }

            results.Add(item);
        }

        return results;
    }

    /// <summary>
    /// Finds users through the owners of explorer.exe processes and keeps one entry per owner SID,
    /// in discovery order. Owners without a SID are skipped. GetOwner and GetOwnerSid are both
    /// invoked for every process, even when its SID was already seen.
    /// </summary>
    public IEnumerable<LoggedInUser> GetLoggedInUsers(string computerName)
    {
        var results = new List<LoggedInUser>();
        var users = new HashSet<string>();
        var session = _sessionProvider.GetSession(computerName);
        foreach (IObvilixCimInstance instance in session.QueryInstances(@"select * from Win32_Process where Name='explorer.exe'"))
        {
            var owner = session.InvokeMethod(instance, "GetOwner");
            var sid = session.InvokeMethod(instance, "GetOwnerSid").OutParameters["Sid"].Value as string;
            if (!string.IsNullOrEmpty(sid) && !users.Contains(sid))
            {
                users.Add(sid);
                results.Add(new LoggedInUser
                {
                    Domain = owner.OutParameters["Domain"].Value as string,
                    Sid = sid,
                    Username = owner.OutParameters["User"].Value as string
                });
            }
        }

        return results;
    }

    private List<string> getLoggedInUsers(string computername)
    {
        var usersPromptRequired = new List<string>();
        var usersAdded = new HashSet<string>();
        var session = _sessionProvider.GetSession(computername);
        var results = session.QueryInstances("select * from Win32_Process where Name='explorer.exe'");
        _logger.LogDebug("ShutdownComputer() - Number of explorer processes found = " + results.Count());
        foreach (IObvilixCimInstance instance in results)
        {
            var owner = session.InvokeMethod(instance, "GetOwner");
            var user = owner.OutParameters["Domain"].Value + "\\" + owner.OutParameters["User"].Value;
            if (!usersAdded.Contains(user))
            {
                usersAdded.Add(user);
                usersPromptRequired.Add(user);
            }
        }

        return usersPromptRequired;
    }

    /// <summary>
    /// Copies the toast application, its files and an optional image to the target, then registers
    /// one scheduled task per WTS session that has a user name. Each task starts ValteVia.exe as
    /// that session's user about 30 seconds later. Messages longer than 135 characters are rejected
    /// before any remote work. Double quotes in the title and message become apostrophes so the
    /// quoted arguments stay intact.
    /// </summary>
    public async Task SendValteViaNotification(string computerName, string title, string message,
        SupportedToastImageTypes imageType, string serializedImage = "")
    {
        if (message.Length > 135)
        {
            throw new Exception("Error Sending Obvilix Toast Notification: Message length exceeds 135 character limit");
        }

        title = title?.Replace("\"", "'");
        message = message.Replace("\"", "'");

        var session = _sessionProvider.GetSession(computerName);
        var operatingSystemResult = session.QueryInstances("select * from Win32_OperatingSystem").First();
        var osDisk = operatingSystemResult["SystemDrive"].Value as string;

        await CopyValteViaToMachine(computerName, serializedImage, imageType);

        // With SystemDrive C:, the exe is C:\ProgramData\...\ValteVia\ValteVia.exe. The image
        // argument is toastimage. plus the imageType name in the same folder, and it is passed
        // even when no image was sent.
        var exePath = @"""" + Path.Combine(new string[] { osDisk + @"\", "ProgramData", "Obvilix Software", "ValteVia", "ValteVia.exe" }) + @"""";
        var arguments = @"""" + title + @""" """ + message + @""" """ + osDisk + @"\ProgramData\Obvilix Software\ValteVia\toastimage." + imageType + @"""";

        var commandString = @"""" + Path.Combine(new string[] { osDisk + @"\", "ProgramData", "Obvilix Software", "ValteVia", "ValteVia.exe" }) + @""" """ + title + @""" """ + message + @""" """ + osDisk + @"\ProgramData\Obvilix Software\ValteVia\toastimage." + imageType + @"""";
        using (var server = new WtsApi32(computerName))
        {
            var usersPromptRequired = new List<MessageBoxResult>();
            try
            {
                var sessions = server.GetUserSessions();
                foreach (var userSession in sessions)
                {
                    if (!string.IsNullOrEmpty(userSession.UserName))
                    {

                        // A new TaskService connection to the target is opened for each user
                        // session.
                        using (var taskService = new TaskService(@"\\" + computerName))
                        {
                            using (var identity = WindowsIdentity.GetCurrent())
                            {
                                using (var td = taskService.NewTask())
                                {
                                    td.RegistrationInfo.Version = new Version("1.2");
                                    td.RegistrationInfo.Description =
                                        "Obvilix Toast Notification";
                                    td.RegistrationInfo.Source = "Obvilix Right Click Tools";
                                    td.RegistrationInfo.Author = identity?.Name;
                                    td.RegistrationInfo.Date = DateTime.UtcNow;
                                    td.Principal.UserId = userSession.Domain + @"\" + userSession.UserName;

                                    // Created at 10:00 UTC on day 1, the task starts at 10:00:30
                                    // UTC and ends at 00:00 of day 4, the date part of now plus
                                    // three days. DeleteExpiredTaskAfter then removes it 30 days
                                    // after that end.
                                    TimeTrigger trigger = new TimeTrigger
                                    {
                                        Enabled = true,
                                        //Set start time 30 seconds from now using UTC time
                                        StartBoundary = DateTime.UtcNow.AddSeconds(30),
                                        //Set task to delete 3 days from now using UTC time to account for timezone differences
                                        EndBoundary = DateTime.UtcNow.AddDays(3).Date
                                    };

                                    td.Triggers.Add(trigger);

                                    // The action uses the quoted exe path and the three quoted
                                    // arguments. The settings allow parallel instances, a hard end
                                    // after 30 minutes and high priority.
                                    td.Actions.Add(exePath, arguments, null);
                                    td.Settings.DeleteExpiredTaskAfter = TimeSpan.FromDays(30);
                                    td.Settings.AllowHardTerminate = true;
                                    td.Settings.ExecutionTimeLimit = TimeSpan.FromMinutes(30);
                                    td.Settings.MultipleInstances = TaskInstancesPolicy.Parallel;
                                    td.Settings.Priority = ProcessPriorityClass.High;
                                    //Validate to catch errors
                                    td.Validate(true);
                                    // The name joins ValteVia, the domain and the user with
                                    // hyphens and appends a new GUID directly, so repeated sends
                                    // to the same user get distinct task names.
                                    using (var result =
                                        taskService.RootFolder.RegisterTaskDefinition(
                                        "ValteVia-" + userSession.Domain + "-" + userSession.UserName + Guid.NewGuid().ToString(), td))
                                    {
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                server.CloseServer();
            }
        }
        _logger.LogDebug("SendValteViaNotification - ValteViaString = " + commandString);
    }

    /// <summary>
    /// Searches path and all its subfolders for files matching searchTerm and returns the folder of
    /// the first hit. An empty or missing path throws DirectoryNotFoundException, and no hit makes
    /// First throw InvalidOperationException.
    /// </summary>
    private string GetUtilityDirectory(string path, string searchTerm)
    {
        if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
        {
            throw new DirectoryNotFoundException("Path '" + path + "' not found");
        }

        return Directory.GetParent(Directory.EnumerateFiles(path, searchTerm, SearchOption.AllDirectories).First()).FullName;
    }

    /// <summary>
    /// Prepares the target for SendValteViaNotification. It ends running ValteVia.exe processes and
    /// copies the top-level files of the local tool folder into the toast folder under ProgramData.
    /// It saves the optional image there as toastimage.&lt;type&gt;, then writes each license as
    /// JSON into the Licenses folder. Paths go through GetFolderPath, so a local target gets plain
    /// paths and a remote one gets admin-share paths.
    /// </summary>
    private async Task CopyValteViaToMachine(string computerName, string serializedImage, SupportedToastImageTypes imageType)
    {
        var session = _sessionProvider.GetSession(computerName);
        var operatingSystemResult = session.QueryInstances("select * from Win32_OperatingSystem").First();
        var osDisk = operatingSystemResult["SystemDrive"].Value as string;

        //kill any actively running instances of the Obvilix Toast
        foreach (var processResult in session.QueryInstances(@"select * from win32_process where Name = 'ValteVia.exe'"))
        {
            // Terminate results are not checked; ending these processes first means the files
            // copied below are not held open by them.
            _logger.LogDebug("CopyValteViaToMachine() - Terminating process " + processResult["Name"].Value + " - " + processResult["ProcessId"].Value);
            session.InvokeMethod(processResult, "Terminate", new ObvilixCimMethodParametersCollection() { new ObvilixCimMethodParameter() { Name = "Reason", Value = 0 } });
        }

        var dataStoreDirectory = _dataStoreDirectory.GetDirectory();
        var toolPath = GetUtilityDirectory(dataStoreDirectory, "ValteVia.exe");

        var remoteProfileDir = GetFolderPath(computerName, osDisk + @"\ProgramData\Obvilix Software\ValteVia");
        if (System.IO.Directory.Exists(remoteProfileDir) == false)
        {
            _logger.LogInformation("PrepareProfile - Creating folder " + remoteProfileDir);
            System.IO.Directory.CreateDirectory(remoteProfileDir);
        }
        else
        {
            _logger.LogDebug("PrepareProfile - folder already exists " + remoteProfileDir);
        }

        foreach (var filePath in System.IO.Directory.GetFiles(toolPath))
        {
            var newPath = System.IO.Path.Combine(remoteProfileDir, System.IO.Path.GetFileName(filePath));
            _logger.LogTrace("Copying Item - Source " + filePath + " to Destination " + newPath + " ");
            try
            {
                // A failed copy is retried once immediately. A second failure propagates and stops
                // the remaining copies, the image and the licenses.
                System.IO.File.Copy(filePath, newPath, true);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failure copying file " + filePath + ": " + ex.Message + " - Retrying file copy...");
                System.IO.File.Copy(filePath, newPath, true);
            }
        }

        if (!string.IsNullOrEmpty(serializedImage))
        {
            // The image arrives as Base64; text that is not valid Base64, or data that cannot be
            // read as an image, throws here.
            using (MemoryStream ms = new MemoryStream(System.Convert.FromBase64String(serializedImage)))
            {
                using (Image toastImage = Image.FromStream(ms))
                {
                    // The fallback encoder is whichever one sits at index 4 of the installed list.
                    // The loop replaces it with the last encoder whose extension list contains
                    // "*." plus the imageType name, compared case-sensitively.
                    var jpegCodecInfo = ImageCodecInfo.GetImageEncoders()[4];

                    //find toast image type codec
                    var supportedImageCodecs = ImageCodecInfo.GetImageEncoders();
                    foreach (var supportedImageCodec in supportedImageCodecs)
                    {
                        if (supportedImageCodec.FilenameExtension.Split(';').Contains("*." + imageType))
                        {
                            jpegCodecInfo = supportedImageCodec;
                        }
                    }

                    // Quality 50 is the only encoder parameter passed to Save.
                    var encoderParameter = new EncoderParameter(Encoder.Quality, 50L);

                    using (var encoderParameters = new EncoderParameters())
                    {
                        encoderParameters.Param[0] = encoderParameter;
                        var localImagePath = remoteProfileDir + @"\toastimage." + imageType;
                        // Any earlier image is deleted first, and the new one is saved at the same
                        // path with the chosen encoder.
                        if (File.Exists(localImagePath))
                        {
                            File.Delete(localImagePath);
                        }

                        toastImage.Save(localImagePath, jpegCodecInfo, encoderParameters);
                        ms.Close();
                    }
                }
            }
        }

        var remoteLicensePath = GetFolderPath(computerName,
            osDisk + @"\ProgramData\Obvilix Software\Licenses");
        _logger.LogDebug("PrepareProfile - Creating folder " + remoteLicensePath);
        // CreateDirectory does nothing when the folder already exists, so it is safe to call on
        // every send.
        System.IO.Directory.CreateDirectory(remoteLicensePath);
        // Each license is written as <LicenseGuid>.license2 containing its serialized JSON. A
        // failed write is logged and the rest continue.
        foreach (var result in await _licenseService.GetLicenses())
        {
            try
            {
                File.WriteAllText(Path.Combine(remoteLicensePath, result.Data.LicenseGuid + ".license2"), Newtonsoft.Json.JsonConvert.SerializeObject(result));
            }
            catch (Exception e)
            {
                _logger.LogError("Failed to copy license", e);
            }
        }
    }

    /// <summary>
    /// Returns path unchanged for an empty name, a name starting with localhost, or a name whose
    /// first label equals this machine's name, compared case-insensitively. Otherwise it returns an
    /// admin-share path with every colon turned into $, so pc2.corp with C:\ProgramData on machine
    /// PC1 gives \\pc2.corp\C$\ProgramData.
    /// </summary>
    public string GetFolderPath(string computerName, string path)
    {
        if (!string.IsNullOrEmpty(computerName) && !computerName.ToLower().StartsWith("localhost") && (computerName.Split('.')?.First().ToLower() != System.Environment.MachineName.ToLower()))
        {
            return @"\\" + computerName + @"\" + path.Replace(":", "$");
        }

        return path;
    }

    /// <summary>
    /// Lists local fixed disks (DriveType 3) with total and used bytes as doubles, treating a null
    /// Size or FreeSpace as 0. Size 500 with FreeSpace 200 gives used 300. Any failure is logged
    /// and rethrown as InvalidOperationException carrying only the message text.
    /// </summary>
    public async Task<DiskSpaceInfo> GetDiskSpaceInfo([InputParameter("ComputerName")] string name)
    {
        var info = new DiskSpaceInfo { Drives = new List<DiskSpaceInfo.DiskSpaceDriveInfo>() };

        try
        {
            var session = _sessionProvider.GetSession(name);
            // Query for logical disks with DriveType 3 (local hard drives)
            var results = session.QueryInstances("select * from Win32_LogicalDisk where DriveType = 3");

            foreach (var disk in results)
            {
                var drive = new DiskSpaceInfo.DiskSpaceDriveInfo
                {
                    DriveLetter = disk["DeviceID"].Value as string,
                    TotalBytes = Convert.ToDouble(disk["Size"].Value ?? 0),
                    UsedBytes = Convert.ToDouble(disk["Size"].Value ?? 0) - Convert.ToDouble(disk["FreeSpace"].Value ?? 0)
                };

                info.Drives.Add(drive);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error retrieving disk space info for {Name}", name);
            throw new InvalidOperationException("Failed to retrieve disk space info for " + name + ": " + ex.Message);
        }

        // No asynchronous work is done; awaiting Task.FromResult completes immediately with the
        // filled object.
        return await Task.FromResult(info);
    }
}
