using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Abstractions.RegistryInterfaces;
using Obvilix.RightClickTools.Plugins.InstalledSoftware.Abstractions;

namespace Obvilix.RightClickTools.Plugins.InstalledSoftware
{
    /// <summary>
    /// The software a device lists under its Uninstall registry keys (64- and 32-bit), and uninstalling it by
    /// running its uninstall command on the device.
    /// </summary>
    public class InstalledSoftwarePlugin : IInstalledSoftwarePlugin
    {
        private static readonly (string Key, string Architecture)[] UninstallKeys =
        {
            (@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", "64-bit"),
            (@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall", "32-bit")
        };

        private readonly IRegistrySessionProvider _registrySessionProvider;
        private readonly IObvilixCimSessionProvider _sessionProvider;

        public InstalledSoftwarePlugin(IRegistrySessionProvider registrySessionProvider, IObvilixCimSessionProvider sessionProvider)
        {
            _registrySessionProvider = registrySessionProvider;
            _sessionProvider = sessionProvider;
        }

        public async Task<IEnumerable<SoftwareRegistryEntry>> ListSoftware(string name, IGenericCallback<SoftwareRegistryEntry> callback)
        {
            var software = new List<SoftwareRegistryEntry>();

            using (var baseKey = await _registrySessionProvider.GetSession(name)
                       .OpenBaseKey(ObvilixRegistryHive.LocalMachine, ObvilixRegistryView.Registry64))
            {
                foreach (var (keyName, architecture) in UninstallKeys)
                {
                    using (var uninstallKey = baseKey.OpenSubKey(keyName, false))
                    {
                        if (uninstallKey == null)
                        {
                            continue;
                        }

                        foreach (var subKeyName in uninstallKey.GetSubKeyNames())
                        {
                            using (var entryKey = uninstallKey.OpenSubKey(subKeyName, false))
                            {
                                var displayName = entryKey?.GetValue("DisplayName")?.ToString();

                                // entries without a name are components, not installed programs
                                if (string.IsNullOrWhiteSpace(displayName))
                                {
                                    continue;
                                }

                                software.Add(new SoftwareRegistryEntry
                                {
                                    DisplayName = displayName,
                                    Architecture = architecture,
                                    Publisher = entryKey.GetValue("Publisher")?.ToString(),
                                    InstalledDate = entryKey.GetValue("InstallDate")?.ToString(),
                                    DisplayVersion = entryKey.GetValue("DisplayVersion")?.ToString(),
                                    UninstallString = entryKey.GetValue("UninstallString")?.ToString(),
                                    MsiUninstallString = IsMsiProduct(entryKey, subKeyName) ? "MsiExec.exe /X" + subKeyName + " /qn" : null,
                                    SubKey = subKeyName
                                });
                            }
                        }
                    }
                }
            }

            // like the other list actions, the entries go back through the callback as they are read
            await callback.Invoke(software);
            software.Clear();

            return software;
        }

        public UninstallProcess UninstallSoftware(string name, string uninstallString)
        {
            var result = _sessionProvider.GetSession(name, @"root\cimv2").Win32_Process_CreateProcessHidden(uninstallString);

            return new UninstallProcess
            {
                ProcessID = result.OutParameters?["ProcessId"]?.Value == null ? null : (uint?)Convert.ToUInt32(result.OutParameters["ProcessId"].Value),
                UninstallString = uninstallString,
                ReturnCode = result.ReturnValue?.Value == null ? null : (uint?)Convert.ToUInt32(result.ReturnValue.Value)
            };
        }

        private static bool IsMsiProduct(IRegistryKey entryKey, string subKeyName)
        {
            return entryKey.GetValue("WindowsInstaller")?.ToString() == "1" && Guid.TryParse(subKeyName, out _);
        }
    }
}
