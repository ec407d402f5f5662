/*
 * Resolves the folder holding client installation logs on a remote device as a UNC path through
 * its administrative share. GetPath first asks WMI for the remote Windows directory, falling back
 * to C:\Windows. It turns the drive colon into a $ to form a share name. It then probes three
 * candidate ccmsetup\logs folders in order and returns the first that exists. If none exists, or
 * probing throws, it still returns a path rather than failing.
 */
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.RightClickTools.ConsoleExtension.Settings;
using System.IO;
using System.Linq;
using Obvilix.RightClickTools.Plugin.Device.OpenFolder;

namespace Obvilix.RightClickTools.Plugin.OpenFolder
{
    public class OpenClientInstallLogFolderPlugin : OpenDeviceFolderBase
    {
        #region Constructor

        public OpenClientInstallLogFolderPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IRightClickToolsSettingProvider rctSettingProvider, IReadOnlyPluginSettingProvider settingProvider) : base(
            serviceProvider, deviceUtilities, rctSettingProvider, settingProvider)
        {

        }

        #endregion

        #region Properties

        public string Id => "700097ac-c328-45d9-9c7f-168e49cca839";
        public override string DisplayName => "Open Client Installation Log File Folder";

        #endregion

        #region Methods

        public override string GetPath(string computerName)
        {
            string windowsPath;

            try
            {
                // Indexing [0] throws when no instance comes back, and any WMI or network error
                // lands in the catch as well.
                windowsPath = MelvoTro.root.cimv2.Win32_OperatingSystem.GetInstances(computerName, "", 20)[0].WindowsDirectory;
            }
            catch
            {
                // The fallback keeps the rest of the method working when WMI is unreachable, at
                // the cost of assuming the default Windows location.
                windowsPath = "C:\\Windows";
            }

            if (windowsPath.Contains(':'))
            {
                // Replace changes every colon, so "C:\Windows" becomes "C$\Windows" and the
                // candidate path reads \\PC01\C$\Windows\ccmsetup\logs.
                windowsPath = windowsPath.Replace(':', '$');
            }

            try
            {
                string retPath = @"\\" + computerName + "\\" + windowsPath + "\\ccmsetup\\logs";
                if (Directory.Exists(retPath))
                {
                    return retPath;
                }

                // Probed only when the first candidate is absent, so the order sets the priority
                // among the three locations.
                retPath = @"\\" + computerName + "\\" + windowsPath + "\\System32\\ccmsetup\\logs";
                if (Directory.Exists(retPath))
                {
                    return retPath;
                }

                retPath = @"\\" + computerName + "\\" + windowsPath + "\\syswow64\\ccmsetup\\logs";
                if (Directory.Exists(retPath))
                {
                    return retPath;
                }

                // When no candidate exists, the first candidate is returned anyway, so the caller
                // always receives a path.
                return @"\\" + computerName + "\\" + windowsPath + "\\ccmsetup\\logs";
            }
            catch
            {
                // Reached only if building or probing a candidate throws; this path ignores the
                // resolved Windows directory.
                return @"\\" + computerName + "\\c$\\windows\\ccmsetup\\logs";
            }
        }
        #endregion
    }
}
