/*
 * Reads and writes Windows security settings on a named computer through two session providers.
 * Registry sessions cover Virtualization-Based Security, Credential Guard, System Guard Secure
 * Launch and Secure Boot. CIM sessions cover the TPM, disk partitions, the BIOS and the firewall.
 * Every registry call opens the LocalMachine hive in its 64-bit view and then a fixed subkey; most
 * reads turn a missing subkey into a disabled value, and writes create it. The Credential Guard
 * and Secure Launch setters first await the VBS setter, so VBS values are written before their own
 * key. All TPM calls get their session from GetTPMSession, which asks for packet privacy in the
 * MicrosoftTPM namespace.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Abstractions.RegistryInterfaces;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.RightClickTools.Plugins.WindowsSecurity.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugins.WindowsSecurity
{
    /// <summary>
    /// Implements both the plugin-specific interface and the server plugin interface, so the same
    /// instance serves as the Windows security plugin and as a general server plugin. All state is
    /// the four injected dependencies; no method keeps data between calls.
    /// </summary>
    public class WindowsSecurityPlugin : IWindowsSecurityPlugin, IObvilixServerPluginInterface
    {
        /// <summary>
        /// Logger typed on the plugin interface rather than the class; used for debug notes about
        /// missing subkeys and a warning when the BIOS query fails.
        /// </summary>
        private readonly ILogger<IWindowsSecurityPlugin> _logger;
        private readonly IReadOnlyPluginSettingProvider _settingProvider;
        private readonly IRegistrySessionProvider _registrySessionProvider;
        /// <summary>
        /// Supplies CIM sessions by computer name and namespace; used for the TPM, partition, BIOS
        /// and firewall queries.
        /// </summary>
        private readonly IObvilixCimSessionProvider _cimSessionProvider;

        /// <summary>
        /// Each dependency is stored as given; nothing here checks for null, so a missing provider
        /// surfaces only when a method first uses it.
        /// </summary>
        public WindowsSecurityPlugin(ILogger<IWindowsSecurityPlugin> logger,
                                    IReadOnlyPluginSettingProvider settingProvider,
                                    IRegistrySessionProvider sessionProvider,
                                    IObvilixCimSessionProvider cimSessionProvider)
        {
            _logger = logger;
            _settingProvider = settingProvider;
            _registrySessionProvider = sessionProvider;
            _cimSessionProvider = cimSessionProvider;
        }

        /// <summary>
        /// Get the Windows Security Center Virtualization-Based Security settings for the specified computer.
        /// </summary>
        /// <param name="ComputerName"></param>
        /// <returns>VbsSettings</returns>
        public async Task<VbsSettings> GetVirtualizationBasedSecuritySettings(string ComputerName)
        {
            // Built up front so the missing-key branch and the normal branch return the same
            // object type.
            var settings = new VbsSettings();

            // Both the base key and the subkey are disposed when the method leaves, including on
            // the early return below.
            using var baseKey = await _registrySessionProvider.GetSession(ComputerName).OpenBaseKey(ObvilixRegistryHive.LocalMachine, ObvilixRegistryView.Registry64);
            using var subKey = baseKey.OpenSubKey(@"System\CurrentControlSet\Control\DeviceGuard");
            // A missing DeviceGuard key is treated as VBS being off, not as an error, so callers
            // get a value rather than an exception.
            if (subKey is null)
            {
                _logger.LogDebug("DeviceGuard subkey not found. Returning Disabled.");

                settings.EnableVirtualizationBasedSecurity = VbsEnabled.DISABLED;
                settings.RequirePlatformSecurityFeatures = PlatformSecurityFeatures.None;

                return settings;
            }

            // The `as int?` conversion gives null for an absent value and for any value not stored
            // as a boxed int, so a string or QWORD entry reads the same as a missing one.
            var vbsSetting = subKey.GetValue("EnableVirtualizationBasedSecurity") as int?;
            var platSetting = subKey.GetValue("RequirePlatformSecurityFeatures") as int?;

            // Enum.TryParse accepts a numeric string, so a stored 1 becomes (VbsEnabled)1 even if
            // no member has that number. On a null string parsing fails and the out value is the
            // enum's zero value; the return value is ignored, so that zero is what gets stored.
            Enum.TryParse(vbsSetting?.ToString(), out VbsEnabled vbs);
            settings.EnableVirtualizationBasedSecurity = vbs;

            // Same parsing rule as above: a stored 3 becomes (PlatformSecurityFeatures)3, and a
            // missing or non-int value becomes the numeric zero of the enum.
            Enum.TryParse(platSetting?.ToString(), out PlatformSecurityFeatures platSec);
            settings.RequirePlatformSecurityFeatures = platSec;

            return settings;
        }

        /// <summary>
        /// Get the Windows Security Center Virtualization-Based Security settings for the specified computer.
        /// </summary>
        /// <param name="ComputerName"></param>
        /// <returns>AllVbsSettings</returns>
        public async Task<AllVbsSettings> GetAllVirtualizationBasedSecuritySettings(string ComputerName)
        {
            // Gathers the three results that the single getters read one at a time, using one base
            // key for all three subkeys instead of opening three sessions.
            var settings = new AllVbsSettings();

            using var baseKey = await _registrySessionProvider.GetSession(ComputerName).OpenBaseKey(ObvilixRegistryHive.LocalMachine, ObvilixRegistryView.Registry64);
            // Each subkey sits in its own using block, so it is released before the next one is
            // opened while the base key stays open to the end.
            using (var subKey = baseKey.OpenSubKey(@"System\CurrentControlSet\Control\DeviceGuard"))
            {
                if (subKey is null)
                {
                    _logger.LogDebug("DeviceGuard subkey not found. Returning Disabled.");

                    settings.EnableVirtualizationBasedSecurity = VbsEnabled.DISABLED;
                    settings.RequirePlatformSecurityFeatures = PlatformSecurityFeatures.None;
                }
                else
                {
                    var vbsSetting = subKey.GetValue("EnableVirtualizationBasedSecurity") as int?;
                    var platSetting = subKey.GetValue("RequirePlatformSecurityFeatures") as int?;

                    Enum.TryParse(vbsSetting?.ToString(), out VbsEnabled vbs);
                    settings.EnableVirtualizationBasedSecurity = vbs;

                    Enum.TryParse(platSetting?.ToString(), out PlatformSecurityFeatures platSec);
                    settings.RequirePlatformSecurityFeatures = platSec;
                }
            }

            // A missing Lsa key only sets CredentialGuardEnabled; the VBS fields already filled in
            // above are kept.
            using (var subKey = baseKey.OpenSubKey(@"System\CurrentControlSet\Control\Lsa"))
            {
                if (subKey is null)
                {
                    _logger.LogDebug("Lsa subkey not found. Returning Disabled.");

                    settings.CredentialGuardEnabled = LsaCfgFlags.DISABLED;
                }
                else
                {
                    // LsaCfgFlags follows the same rule as the VBS values: a non-int or absent
                    // entry becomes null, and the parse below then yields the enum's zero value.
                    var lsaSetting = subKey.GetValue("LsaCfgFlags") as int?;

                    var lsa = new LsaCfgFlags();
                    // The out argument overwrites the fresh instance made on the line above,
                    // whether or not parsing succeeds.
                    Enum.TryParse(lsaSetting?.ToString(), out lsa);

                    settings.CredentialGuardEnabled = lsa;
                }
            }

            // The SystemGuard key lives under DeviceGuard\Scenarios; its absence is handled on its
            // own, so a present DeviceGuard key with no SystemGuard key still reports Secure
            // Launch as disabled.
            using (var subKey = baseKey.OpenSubKey(@"System\CurrentControlSet\Control\DeviceGuard\Scenarios\SystemGuard"))
            {
                if (subKey is null)
                {
                    _logger.LogDebug("SystemGuard subkey not found. Returning Disabled.");


                    settings.SystemGuardSecureLaunchEnabled = Enabled.DISABLED;
                }
                else
                {
                    // Reads the value named "Enabled" and parses it the same way as the other
                    // DWORDs here, so a stored 1 becomes (Enabled)1.
                    var secureLaunchSetting = subKey.GetValue("Enabled") as int?;

                    var enabled = new Enabled();
                    Enum.TryParse(secureLaunchSetting?.ToString(), out enabled);

                    settings.SystemGuardSecureLaunchEnabled = enabled;
                }
            }

            return settings;
        }

        /// <summary>
        /// Enable Virtualization-Based Security using the specified platform security level.
        /// </summary>
        /// <param name="ComputerName"></param>
        /// <param name="platformSecurityLevel"></param>
        public async Task EnableVirtualizationBasedSecurity(string ComputerName, PlatformSecurityFeatures platformSecurityLevel)
        {
            // The path is kept in a variable because it is used to open the key, create it, reopen
            // it and build the error message.
            var session = _registrySessionProvider.GetSession(ComputerName);
            var subKey = @"System\CurrentControlSet\Control\DeviceGuard";

            using var baseKey = await session.OpenBaseKey(ObvilixRegistryHive.LocalMachine, ObvilixRegistryView.Registry64);
            // Opened writable (second argument true). A using declaration accepts a null value, so
            // the null branch below runs without a dispose error.
            using var registrySetting = baseKey.OpenSubKey(subKey, true);
            if (registrySetting is null)
            {
                _logger.LogDebug("DeviceGuard subkey not found. Attempting to create.");
                // CreateSubKey's result is disposed straight away, and the key is reopened
                // writable below rather than used; a null result is allowed here and is caught by
                // the null check after reopening.
                baseKey.CreateSubKey(subKey)?.Dispose();

                // If the key can be neither found nor created, KeyNotFoundException is thrown
                // before any value is written, so no partial update happens in this branch.
                using (var newRegKey = baseKey.OpenSubKey(subKey, true))
                {
                    if (newRegKey is null)
                    {
                        throw new KeyNotFoundException($"Could not find or create registry key {subKey}");

                    }

                    // Both values are written as DWORDs: EnableVirtualizationBasedSecurity is
                    // always 1, and the platform level is the enum's number cast to uint, e.g. a
                    // level numbered 3 writes 3.
                    newRegKey.SetValue("EnableVirtualizationBasedSecurity", 0x00000001, ObvilixRegistryValueKind.DWord);
                    newRegKey.SetValue("RequirePlatformSecurityFeatures", (uint)platformSecurityLevel, ObvilixRegistryValueKind.DWord);
                }

                return;
            }

            registrySetting.SetValue("EnableVirtualizationBasedSecurity", 0x00000001, ObvilixRegistryValueKind.DWord);
            registrySetting.SetValue("RequirePlatformSecurityFeatures", (uint)platformSecurityLevel, ObvilixRegistryValueKind.DWord);
        }

        /// <summary>
        /// Gets the current Credential Guard Lsa Cfg Flags.
        /// </summary>
        /// <param name="ComputerName"></param>
        /// <returns>LsaCfgFlags</returns>
        public async Task<LsaCfgFlags> GetCredentialGuardSettings(string ComputerName)
        {
            // Single-value form of the Lsa read in GetAllVirtualizationBasedSecuritySettings, with
            // the same missing-key and parsing behaviour.
            using var baseKey = await _registrySessionProvider.GetSession(ComputerName).OpenBaseKey(ObvilixRegistryHive.LocalMachine, ObvilixRegistryView.Registry64);
            using (var subKey = baseKey.OpenSubKey(@"System\CurrentControlSet\Control\Lsa"))
            {
                if (subKey is null)
                {
                    _logger.LogDebug("Lsa subkey not found. Returning Disabled.");
                    return LsaCfgFlags.DISABLED;
                }

                // Absent or non-int values give null here; the parse below then yields the zero
                // value of LsaCfgFlags instead of throwing.
                var lsaSetting = subKey.GetValue("LsaCfgFlags") as int?;

                var lsa = new LsaCfgFlags();
                Enum.TryParse(lsaSetting?.ToString(), out lsa);

                return lsa;
            }
        }

        /// <summary>
        /// Enable Credential Guard using the specified platform security level and Lsa Cfg Flags.
        /// </summary>
        /// <param name="ComputerName"></param>
        /// <param name="platformSecurityLevel"></param>
        public async Task EnableCredentialGuard(string ComputerName, PlatformSecurityFeatures platformSecurityLevel, LsaCfgFlags lsaCfgFlags)
        {
            // VBS is enabled first with the given platform level. If that call throws, for example
            // because DeviceGuard cannot be created, the Lsa value is never written.
            await EnableVirtualizationBasedSecurity(ComputerName, platformSecurityLevel);

            var session = _registrySessionProvider.GetSession(ComputerName);
            var subKey = @"System\CurrentControlSet\Control\Lsa";

            // A second base key is opened here, separate from the one used inside
            // EnableVirtualizationBasedSecurity, which has already been disposed.
            using var baseKey = await session.OpenBaseKey(ObvilixRegistryHive.LocalMachine, ObvilixRegistryView.Registry64);
            using var registrySetting = baseKey.OpenSubKey(subKey, true);
            if (registrySetting is null)
            {
                _logger.LogDebug("Lsa subkey not found. Attempting to create.");
                // Same create-then-reopen pattern as in EnableVirtualizationBasedSecurity: the
                // created key is disposed and the key is opened again with write access.
                baseKey.CreateSubKey(subKey)?.Dispose();

                using (var newRegKey = baseKey.OpenSubKey(subKey, true))
                {
                    if (newRegKey is null)
                    {
                        throw new KeyNotFoundException($"Could not find or create registry key {subKey}");

                    }

                    // The caller's flags are written as the enum's number cast to uint DWORD; no
                    // range check is made, so any enum value, defined or not, is stored as given.
                    newRegKey.SetValue("LsaCfgFlags", (uint)lsaCfgFlags, ObvilixRegistryValueKind.DWord);
                }

                return;
            }

            registrySetting.SetValue("LsaCfgFlags", (uint)lsaCfgFlags, ObvilixRegistryValueKind.DWord);
        }

        /// <summary>
        /// Gets the current System Guard Secure Launch settings
        /// </summary>
        /// <param name="ComputerName"></param>
        ///<returns>Enabled</returns>
        public async Task<Enabled> GetSystemGuardSecureLaunchSettings(string ComputerName)
        {
            // Single-value form of the SystemGuard read; a missing key returns Enabled.DISABLED
            // and logs at debug level.
            using var baseKey = await _registrySessionProvider.GetSession(ComputerName).OpenBaseKey(ObvilixRegistryHive.LocalMachine, ObvilixRegistryView.Registry64);
            using (var subKey = baseKey.OpenSubKey(@"System\CurrentControlSet\Control\DeviceGuard\Scenarios\SystemGuard"))
            {
                if (subKey is null)
                {
                    _logger.LogDebug("SystemGuard subkey not found. Returning Disabled.");
                    return Enabled.DISABLED;
                }

                var secureLaunchSetting = subKey.GetValue("Enabled") as int?;

                var enabled = new Enabled();
                // Enum.TryParse maps a stored number straight to the enum, and maps a null string
                // (missing or non-int value) to the enum's zero value.
                Enum.TryParse(secureLaunchSetting?.ToString(), out enabled);

                return enabled;
            }
        }

        /// <summary>
        /// Sets the System Guard Secure Launch setting
        /// </summary>
        /// <param name="ComputerName"></param>
        /// <param name="platformSecurityLevel"></param>
        public async Task EnableSystemGuardSecureLaunch(string ComputerName, PlatformSecurityFeatures platformSecurityLevel)
        {
            // As with Credential Guard, VBS is written first, so Secure Launch is only set once
            // DeviceGuard has been updated.
            await EnableVirtualizationBasedSecurity(ComputerName, platformSecurityLevel);

            var session = _registrySessionProvider.GetSession(ComputerName);
            var subKey = @"System\CurrentControlSet\Control\DeviceGuard\Scenarios\SystemGuard";

            using var baseKey = await session.OpenBaseKey(ObvilixRegistryHive.LocalMachine, ObvilixRegistryView.Registry64);
            using var registrySetting = baseKey.OpenSubKey(subKey, true);
            if (registrySetting is null)
            {
                _logger.LogDebug("SystemGuard subkey not found. Attempting to create.");
                baseKey.CreateSubKey(subKey)?.Dispose();

                using (var newRegKey = baseKey.OpenSubKey(subKey, true))
                {
                    if (newRegKey is null)
                    {
                        throw new KeyNotFoundException($"Could not find or create registry key {subKey}");

                    }

                    // Secure Launch is always written as DWORD 1; this method has no way to turn
                    // it off.
                    newRegKey.SetValue("Enabled", 0x00000001, ObvilixRegistryValueKind.DWord);
                }

                return;
            }

            registrySetting.SetValue("Enabled", 0x00000001, ObvilixRegistryValueKind.DWord);
        }

        /// <summary>
        /// Retrieves the information about TPM (Trusted Platform Module) on the target computer. (Root/CIMv2/Security/MicrosoftTPM/Win32_TPM)
        /// </summary>
        /// <returns>TPM</returns>
        public TPM GetTpmStatus(string ComputerName)
        {
            // Returned as constructed if the query yields no Win32_Tpm instance, so callers get an
            // object with no fields filled rather than null.
            var status = new TPM();

            // The TPM namespace session is requested with packet privacy on, through
            // GetTPMSession.
            var session = GetTPMSession(ComputerName);
            var TPMQuery = session.QueryInstances("select * from win32_tpm");
            // Every instance overwrites the same fields, so with more than one instance the last
            // one wins.
            foreach (var i in TPMQuery)
            {
                // These are the *_InitialValue properties of the instance. The `as` conversions
                // give null when a property is missing or has another type, so a null field means
                // "not reported".
                status.IsActivated = i["IsActivated_InitialValue"]?.Value as bool?;
                status.IsEnabled = i["IsEnabled_InitialValue"]?.Value as bool?;
                status.IsOwned = i["IsOwned_InitialValue"]?.Value as bool?;
                status.ManufacturerId = i["ManufacturerId"]?.Value as uint?;
                status.ManufacturerIdTxt = i["ManufacturerIdTxt"]?.Value as string;
                status.ManufacturerVersion = i["ManufacturerVersion"]?.Value as string;
                status.ManufacturerVersionFull20 = i["ManufacturerVersionFull20"]?.Value as string;
                status.ManufacturerVersionInfo = i["ManufacturerVersionInfo"]?.Value as string;
                status.PhysicalPresenceVersionInfo = i["PhysicalPresenceVersionInfo"]?.Value as string;
                status.SpecVersion = i["SpecVersion"]?.Value as string;

                // Each Is* method is invoked on the instance, and its result is read from the out
                // parameter named like the method. An out value that is missing or not a bool
                // leaves the field null.
                var isAutoProvisioningEnabled = session.InvokeMethod(i, "IsAutoProvisioningEnabled");
                status.IsAutoProvisioningEnabled = isAutoProvisioningEnabled.OutParameters["IsAutoProvisioningEnabled"]?.Value as bool?;

                var isFips = session.InvokeMethod(i, "IsFips");
                // The out parameter is looked up as "IsFIPS", while the method is invoked as
                // "IsFips".
                status.IsFips = isFips.OutParameters["IsFIPS"]?.Value as bool?;

                var isLockedOut = session.InvokeMethod(i, "IsLockedOut");
                status.IsLockedOut = isLockedOut.OutParameters["IsLockedOut"]?.Value as bool?;

                var isOwnerClearDisabled = session.InvokeMethod(i, "IsOwnerClearDisabled");
                status.IsOwnerClearDisabled = isOwnerClearDisabled.OutParameters["IsOwnerClearDisabled"]?.Value as bool?;

                var isOwnershipAllowed = session.InvokeMethod(i, "IsOwnershipAllowed");
                status.IsOwnershipAllowed = isOwnershipAllowed.OutParameters["IsOwnershipAllowed"]?.Value as bool?;

                var isPhysicalClearDisabled = session.InvokeMethod(i, "IsPhysicalClearDisabled");
                status.IsPhysicalClearDisabled = isPhysicalClearDisabled.OutParameters["IsPhysicalClearDisabled"]?.Value as bool?;

                var isReady = session.InvokeMethod(i, "IsReady");
                status.IsReady = isReady.OutParameters["IsReady"]?.Value as bool?;
            }

            return status;
        }

        /// <summary>
        /// Clears TPM (Trusted Platform Module) on the target computer. (Root/CIMv2/Security/MicrosoftTPM/Win32_TPM)
        /// </summary>
        /// <returns>void</returns>
        public void ClearTpm(string ComputerName)
        {
            // Same session and query as GetTpmStatus; the query text is repeated in each TPM
            // method.
            var session = GetTPMSession(ComputerName);
            var TPMQuery = session.QueryInstances("select * from win32_tpm");

            // Only the first instance is ever acted on, because both branches of the body leave
            // the method. With no instance the method returns without doing anything or throwing.
            foreach (var i in TPMQuery)
            {
                var results = session.InvokeMethod(i, "Clear");
                // ReturnValue is read as uint?; a value of any other type becomes null, fails the
                // zero test below and so is reported as an error.
                var returnValue = results.ReturnValue.Value as uint?;

                if (returnValue == 0U)
                {
                    return;

                }

                // The message ends with the return code, e.g. 5 gives "Error Clearing TPM: 5"; a
                // null code adds nothing after the colon.
                throw new Exception("Error Clearing TPM: " + returnValue);

            }
        }

        /// <summary>
        /// Enabled auto provisioning of TPM (Trusted Platform Module) on the target computer. (Root/CIMv2/Security/MicrosoftTPM/Win32_TPM)
        /// </summary>

        /// <returns>void</returns>
        public void EnableTpmAutoProvisioning(string ComputerName)
        {
            // Follows the same pattern as ClearTpm: one query, then the first instance decides
            // success or failure.
            var session = GetTPMSession(ComputerName);
            var TPMQuery = session.QueryInstances("select * from win32_tpm");

            foreach (var i in TPMQuery)
            {
                var results = session.InvokeMethod(i, "EnableAutoProvisioning");
                // Zero means success; any other code, or a non-uint result, leads to the exception
                // below.
                var returnValue = results.ReturnValue.Value as uint?;

                if (returnValue == 0U)
                {
                    return;

                }

                throw new Exception("Error Enabling TPM Auto-Provisioning: " + returnValue);

            }
        }

        /// <summary>
        /// Provision TPM (Trusted Platform Module) on the target computer. (Root/CIMv2/Security/MicrosoftTPM/Win32_TPM)
        /// </summary>
        ///<param name="ForceClearAllowed">Permits the TPM to be cleared upon the next reboot.</param>
        ///<param name="PhysicalPresencePromptsAllowed">Permit prompts for physical presence.</param>
        /// <returns>void</returns>
        public void ProvisionTpm(string ComputerName, bool ForceClearAllowed, bool PhysicalPresencePromptsAllowed)
        {
            // Same first-instance rule as ClearTpm: no instance means a silent return.
            var session = GetTPMSession(ComputerName);
            var TPMQuery = session.QueryInstances("select * from win32_tpm");

            foreach (var i in TPMQuery)
            {
                // Both booleans are passed as named method parameters, so the call's result
                // depends on the caller's choice of clearing and physical-presence prompts.
                var results = session.InvokeMethod(i, "Provision", new ObvilixCimMethodParametersCollection() {
                    // Permits the TPM to be cleared upon the next reboot.
                    new ObvilixCimMethodParameter()
                        {
                            Name = "ForceClear_Allowed",
                            Value = ForceClearAllowed,
                        },
                        // Permit prompts for physical presence.
                        new ObvilixCimMethodParameter()
                        {
                            Name = "PhysicalPresencePrompts_Allowed",
                            Value = PhysicalPresencePromptsAllowed
                        },
                    }
                );
                // A zero return value ends the method; any other value is put into the exception
                // message below.
                var returnValue = results.ReturnValue.Value as uint?;

                if (returnValue == 0U)
                {
                    return;

                }

                throw new Exception("Error Provisioning TPM: " + returnValue);

            }
        }

        /// <summary>
        /// Gets the current Secure Boot status
        /// </summary>
        /// <param name="ComputerName"></param>
        public async Task<Enabled> GetSecureBootStatus(string ComputerName)
        {
            // Reads only the registry flag; unlike GetUefiSecureBootStatus, this makes no CIM
            // query and says nothing about UEFI itself.
            using var baseKey = await _registrySessionProvider.GetSession(ComputerName).OpenBaseKey(ObvilixRegistryHive.LocalMachine, ObvilixRegistryView.Registry64);
            using (var subKey = baseKey.OpenSubKey(@"System\CurrentControlSet\Control\SecureBoot\State"))
            {
                if (subKey is null)
                {
                    _logger.LogDebug("SecureBoot\\State subkey not found. Returning Disabled.");
                    return Enabled.DISABLED;
                }

                var secureBootEnabledSetting = subKey.GetValue("UEFISecureBootEnabled") as int?;
                // Only an int equal to 1 counts as enabled; 0, any other number, a missing value
                // or a non-int value all return DISABLED, since a null int? never equals 1.
                if (secureBootEnabledSetting == 1)
                {
                    return Enabled.ENABLED;
                }
                else
                {
                    return Enabled.DISABLED;
                }
            }
        }

        /// <summary>
        /// Gets comprehensive UEFI and SecureBoot status
        /// </summary>
        /// <param name="ComputerName"></param>
        public async Task<UefiSecureBoot> GetUefiSecureBootStatus(string ComputerName)
        {
            // Both flags start false, so every path that finds no evidence leaves them false
            // rather than null.
            var status = new UefiSecureBoot
            {
                UefiEnabled = false,
                SecureBootEnabled = false
            };

            // Uses the Root\Cimv2 namespace without the packet privacy option that TPM sessions
            // use.
            var session = _cimSessionProvider.GetSession(ComputerName, "Root\\Cimv2");
            // UEFI is inferred from a disk partition whose Type is 'GPT: System'; the loop sets
            // the flag on the first match and breaks, so the number of matches does not matter.
            var uefiQuery = session.QueryInstances("select * from win32_diskpartition where Type = 'GPT: System'");
            foreach (var partition in uefiQuery)
            {
                status.UefiEnabled = true;
                break;
            }

            // Only the BIOS query is guarded; a failure in the partition query above or in the
            // registry reads below is not caught and reaches the caller.
            try
            {
                var biosQuery = session.QueryInstances("select * from Win32_BIOS");
                var bios = biosQuery.FirstOrDefault();
                if (bios is not null)
                {
                    status.BiosVersion = bios["SMBIOSBIOSVersion"]?.Value as string;
                }
            }
            catch (Exception ex)
            {
                // On failure BiosVersion is simply left unset and the method goes on to the
                // registry reads.
                _logger.LogWarning(ex, "Failed to read BIOS information");
            }

            // Opened after the CIM work, and kept open for the three SecureBoot subkeys read
            // below.
            using var baseKey = await _registrySessionProvider.GetSession(ComputerName).OpenBaseKey(ObvilixRegistryHive.LocalMachine, ObvilixRegistryView.Registry64);
            using (var subKey = baseKey.OpenSubKey(@"System\CurrentControlSet\Control\SecureBoot\State"))
            {
                // Execution continues after this log line; SecureBootEnabled keeps its false
                // starting value, and the remaining subkeys are still read.
                if (subKey is null)
                {
                    _logger.LogDebug("SecureBoot\\State subkey not found. Returning Disabled.");
                }
                else
                {
                    var secureBootEnabledSetting = subKey.GetValue("UEFISecureBootEnabled") as int?;
                    // Same rule as GetSecureBootStatus: only an int 1 sets the flag.
                    if (secureBootEnabledSetting == 1)
                    {
                        status.SecureBootEnabled = true;
                    }
                }
            }

            // AvailableUpdates is read from the parent SecureBoot key; if the key is missing or
            // the value is not an int, the field stays null.
            using (var subKey = baseKey.OpenSubKey(@"System\CurrentControlSet\Control\SecureBoot"))
            {
                if (subKey is not null)
                {
                    status.AvailableUpdates = subKey.GetValue("AvailableUpdates") as int?;
                }
            }

            // The Servicing values are optional. Each one is typed with `as`, so a missing value
            // or one of the wrong type leaves its field null without affecting the others.
            using (var subKey = baseKey.OpenSubKey(@"System\CurrentControlSet\Control\SecureBoot\Servicing"))
            {
                if (subKey is not null)
                {
                    status.CertificateStatus = subKey.GetValue("UEFICA2023Status") as string;
                    status.ConfidenceLevel = subKey.GetValue("ConfidenceLevel") as string;
                    status.UefiCa2023Error = subKey.GetValue("UEFICA2023Error") as int?;
                    status.UefiCa2023ErrorEvent = subKey.GetValue("UEFICA2023ErrorEvent") as int?;
                }
            }

            return status;
        }

        /// <summary>
        /// Gets the Windows Firewall Profiles using CIM/WMI (ROOT/StandardCIMv2/MSFT_NetFirewallProfile)
        /// </summary>
        /// <param name="ComputerName"></param>
        public IEnumerable<WindowsFirewallProfile> GetWindowsFirewallProfiles(string ComputerName)
        {
            var profiles = new List<WindowsFirewallProfile>();
            // Firewall data comes from the StandardCimv2 namespace, not Root\Cimv2.
            var session = _cimSessionProvider.GetSession(ComputerName, "ROOT\\StandardCIMV2");
            var firewallQuery = session.QueryInstances("select * from msft_netfirewallprofile");
            foreach (var firewallProfile in firewallQuery)
            {
                // The two-step casts unbox the CIM value as ushort and then convert it to the
                // target enum. A null value stays null, but a value boxed as any other type throws
                // InvalidCastException, so one odd property fails the whole call.
                profiles.Add(new()
                {
                    AllowInboundRules = (GpoBoolean?)(ushort?)firewallProfile["AllowInboundRules"]?.Value,
                    AllowLocalFirewallRules = (GpoBoolean?)(ushort?)firewallProfile["AllowLocalFirewallRules"]?.Value,
                    AllowLocalIPSecRules = (GpoBoolean?)(ushort?)firewallProfile["AllowLocalIPSecRules"]?.Value,
                    AllowUnicastResponseToMulticast = (GpoBoolean?)(ushort?)firewallProfile["AllowUnicastResponseToMulticast"]?.Value,
                    AllowUserApps = (GpoBoolean?)(ushort?)firewallProfile["AllowUserApps"]?.Value,
                    AllowUserPorts = (GpoBoolean?)(ushort?)firewallProfile["AllowUserPorts"]?.Value,
                    DefaultInboundAction = (GpoBoolean?)(ushort?)firewallProfile["DefaultInboundAction"]?.Value,
                    DefaultOutboundAction = (GpoBoolean?)(ushort?)firewallProfile["DefaultOutboundAction"]?.Value,
                    Description = firewallProfile["Description"]?.Value as string,
                    DisabledInterfaceAliases = firewallProfile["DisabledInterfaceAliases"]?.Value as string[],
                    Caption = firewallProfile["Caption"]?.Value as string,
                    LogAllowed = (GpoBoolean?)(ushort?)firewallProfile["LogAllowed"]?.Value,
                    LogBlocked = (GpoBoolean?)(ushort?)firewallProfile["LogBlocked"]?.Value,
                    LogMaxSizeKB = firewallProfile["LogMaxSizeKilobytes"]?.Value as uint?,
                    LogFileName = firewallProfile["LogFileName"]?.Value as string,
                    LogIgnored = (GpoBoolean?)(ushort?)firewallProfile["LogIgnored"]?.Value,
                    ElementName = firewallProfile["ElementName"]?.Value as string,
                    Enabled = (GpoBoolean?)(ushort?)firewallProfile["Enabled"]?.Value,
                    EnableStealthModeForIPSec = (GpoBoolean?)(ushort?)firewallProfile["EnableStealthModeForIPSec"]?.Value,
                    InstanceId = firewallProfile["InstanceID"]?.Value as string,
                    NotifyOnListen = (GpoBoolean?)(ushort?)firewallProfile["NotifyOnListen"]?.Value,
                    Name = firewallProfile["Name"]?.Value as string,
                });
            }

            return profiles;
        }

        /// <summary>
        /// Gets the Windows Firewall Rules using CIM/WMI (ROOT/StandardCIMv2/MSFT_NetFirewallRule)
        /// </summary>
        /// <param name="ComputerName"></param>
        public IEnumerable<FirewallRule> GetWindowsFirewallRules(string ComputerName)
        {
            // Builds the list eagerly, so every rule instance is read before the method returns.
            var rules = new List<FirewallRule>();
            var session = _cimSessionProvider.GetSession(ComputerName, "ROOT\\StandardCIMV2");
            var firewallQuery = session.QueryInstances("select * from msft_netfirewallrule");
            foreach (var rule in firewallQuery)
            {
                // EnforcementStatus is an array of ushort codes folded with bitwise OR into one
                // Enforcement value, starting from Enforcement.None. For example, {2, 4} gives
                // None | (Enforcement)2 | (Enforcement)4. A missing value, or one that is not a
                // ushort[], becomes an empty array and yields Enforcement.None.
                var enforcementStatus = (from ushort i in (rule["EnforcementStatus"]?.Value as ushort[] ?? Array.Empty<ushort>())
                                         let v = (Enforcement)i
                                         select v).Aggregate(Enforcement.None, (current, v) => current | v);

                // Numeric properties are unboxed as ushort and then widened to uint or cast to an
                // enum, so they must come back as ushort or null. StatusCode is the exception: it
                // uses `as uint?` and turns a wrong type into null instead of throwing.
                rules.Add(new()
                {
                    Action = (RuleAction?)(ushort?)rule["Action"]?.Value,
                    Caption = rule["Caption"]?.Value as string,
                    CommonName = rule["CommonName"]?.Value as string,
                    ConditionListType = (uint?)(ushort?)rule["ConditionListType"]?.Value,
                    CreationClassName = rule["CreationClassName"]?.Value as string,
                    Description = rule["Description"]?.Value as string,
                    Direction = (Direction?)(ushort?)rule["Direction"]?.Value,
                    DisplayGroup = rule["DisplayGroup"]?.Value as string,
                    DisplayName = rule["DisplayName"]?.Value as string,
                    EdgeTraversalPolicy = (EdgeTraversalHandling?)(ushort?)rule["EdgeTraversalPolicy"]?.Value,
                    ElementName = rule["ElementName"]?.Value as string,
                    Enabled = (RuleEnabled?)(ushort?)rule["Enabled"]?.Value,
                    EnforcementStatus = enforcementStatus,
                    ExecutionStrategy = (uint?)(ushort?)rule["ExecutionStrategy"]?.Value,
                    InstanceId = rule["InstanceID"]?.Value as string,
                    LocalOnlyMapping = rule["LocalOnlyMapping"]?.Value as bool?,
                    LooseSourceMapping = rule["LooseSourceMapping"]?.Value as bool?,
                    Mandatory = rule["Mandatory"]?.Value as bool?,
                    Owner = rule["Owner"]?.Value as string,
                    Platforms = rule["Platforms"]?.Value as string[],
                    PolicyDecisionStrategy = (uint?)(ushort?)rule["PolicyDecisionStrategy"]?.Value,
                    PolicyKeywords = rule["PolicyKeywords"]?.Value as string[],
                    PolicyRoles = rule["PolicyRoles"]?.Value as string[],
                    PolicyRuleName = rule["PolicyRuleName"]?.Value as string,
                    PolicyStoreSource = rule["PolicyStoreSource"]?.Value as string,
                    PolicyStoreSourceType = (uint?)(ushort?)rule["PolicyStoreSourceType"]?.Value,
                    PrimaryStatus = (PrimaryStatus?)(ushort?)rule["PrimaryStatus"]?.Value,
                    Priority = (uint?)(ushort?)rule["Priority"]?.Value,
                    Profiles = (Profiles?)(ushort?)rule["Profiles"]?.Value,
                    RuleGroup = rule["RuleGroup"]?.Value as string,
                    RuleUsage = rule["RuleUsage"]?.Value as string,
                    SequencedActions = (uint?)(ushort?)rule["SequencedActions"]?.Value,
                    Status = rule["Status"]?.Value as string,
                    StatusCode = rule["StatusCode"]?.Value as uint?,
                });
            }

            return rules;
        }

        /// <summary>
        /// Get the TPM Session
        /// </summary>
        /// <param name="ComputerName"></param>
        protected IObvilixCimSession GetTPMSession(string ComputerName)
        {
            // Packet privacy is switched on for every TPM session, and only TPM sessions; the
            // firewall, partition and BIOS queries use the provider's default options.
            var options = new ObvilixCimSessionOptions
            {
                PacketPrivacy = true
            };

            // The Win32_Tpm class is queried in the ROOT\CIMV2\Security\MicrosoftTPM namespace, so
            // this session cannot be reused for the Root\Cimv2 or StandardCimv2 queries.
            return _cimSessionProvider.GetSession(ComputerName, "ROOT\\CIMV2\\Security\\MicrosoftTPM", options);
        }
    }
}
