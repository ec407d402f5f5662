/*
 * Finds the client log folder on a remote device and returns it as a UNC path. GetPath first tries
 * to enable and start the RemoteRegistry service on both the target and the local machine. It then
 * reads the client's "Local SMS Path" from the target's 64-bit HKLM registry view. A usable value
 * has its colon turned into a $ and Logs appended. When the value is empty or too short, it falls
 * back to the default ccm folder if that exists, otherwise to the bare c$ share. Errors in each
 * stage are caught, so the method always returns a path.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.RightClickTools.ConsoleExtension.Settings;
using Obvilix.RightClickTools.Plugin.Device.OpenFolder;
using System;
using System.IO;
using Win32_Service = MelvoTro.root.cimv2.Win32_Service;

namespace Obvilix.RightClickTools.Plugin.OpenFolder
{
    public class OpenClientLogFolderPlugin : OpenDeviceFolderBase
    {
        #region Constructor

        public OpenClientLogFolderPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IRightClickToolsSettingProvider rctSettingProvider, IReadOnlyPluginSettingProvider settingProvider) : base(
            serviceProvider, deviceUtilities, rctSettingProvider, settingProvider)
        {

        }

        #endregion

        #region Properties

        public string Id => "21900788-f757-44a6-9fa9-494fdf4ce7ae";
        public override string DisplayName => "Open Client Log File Folder";

        #endregion

        #region Methods

        public override string GetPath(string computerName)
        {
            string path = "";

            try
            {
                try
                {
                    // Remote registry access needs the RemoteRegistry service running on the
                    // target. A Disabled service is switched to Manual, then started if it reports
                    // not running. Failures are swallowed so the registry read is still attempted.
                    var instances = Win32_Service.GetInstances(computerName, "Name='RemoteRegistry'", 20);
                    foreach (var instance in instances)
                    {
                        if (instance.StartMode == "Disabled")
                        {
                            instance.ChangeStartMode("Manual");
                        }

                        if (instance.Started != null)
                        {
                            if (instance.Started == false)
                            {
                                instance.StartService();
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    // The same enable-and-start step is applied to the local machine, addressed as
                    // ".".
                    var instances = Win32_Service.GetInstances(".", "Name='RemoteRegistry'", 20);
                    foreach (var instance in instances)
                    {
                        if (instance.StartMode == "Disabled")
                        {
                            instance.ChangeStartMode("Manual");
                        }

                        if (instance.Started != null)
                        {
                            if (instance.Started == false)
                            {
                                instance.StartService();
                            }
                        }
                    }
                }
                catch { }

                // If the subkey is missing, regKey is null and GetValue throws. The outer catch
                // logs it and path stays "".
                using (var remReg = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, computerName, RegistryView.Registry64))
                using (var regKey = remReg.OpenSubKey(@"SOFTWARE\Microsoft\SMS\Client\Configuration\Client Properties"))
                {
                    path = regKey.GetValue("Local SMS Path", "")?.ToString();
                }
            }
            catch (Exception e)
            {
                _serviceProvider.Logger.LogError(e, "GetPath()");
            }

            _serviceProvider.Logger.LogDebug($"GetPath() - Found path {path} in registry");

            // A value of two characters or fewer, such as "C:", cannot name a folder below the
            // drive, so it is treated like an empty one.
            if (string.IsNullOrEmpty(path) || path.Length <= 2)
            {
                _serviceProvider.Logger.LogDebug($"GetPath() - Empty path in registry, checking default path");

                try
                {
                    if (Directory.Exists(@"\\" + computerName + @"\c$\windows\ccm"))
                    {
                        _serviceProvider.Logger.LogDebug($"GetPath() - Default path exists, returning");
                        // The existence check is made on the ccm folder, but the returned path is
                        // its Logs subfolder.
                        return @"\\" + computerName + @"\c$\windows\ccm\Logs";
                    }
                }
                catch { }

                _serviceProvider.Logger.LogDebug($"GetPath() - Default path does not exist, returning c$ share");
                return @"\\" + computerName + @"\c$";
            }

            // Example: "C:\Windows\CCM\" becomes "C$\Windows\CCM\". Path.Combine then gives
            // "C$\Windows\CCM\Logs", and the result is \\PC01\C$\Windows\CCM\Logs.
            path = path.Replace(':','$');

            path = @"\\" + computerName + "\\" + Path.Combine(path, "Logs");

            _serviceProvider.Logger.LogDebug($"GetPath() - Returning {path}");

            return path;
        }
        #endregion
    }
}
