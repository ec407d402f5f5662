using System.Diagnostics;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.OpenRegedit
{
    /// <summary>
    /// Opens the Registry Editor; regedit takes no computer on its command line, so the user connects to the
    /// device through File > Connect Network Registry.
    /// </summary>
    public class OpenRegeditPlugin : LocalToolPlugin
    {
        public OpenRegeditPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IReadOnlyPluginSettingProvider settingProvider)
            : base(serviceProvider, deviceUtilities, settingProvider)
        {
        }

        public override string DisplayName => "Open Regedit";
        public string Id => "a8f11950-1d77-4c52-85a9-18565926a9d7";

        protected override string PermissionName => "OpenRegedit";

        protected override ProcessStartInfo GetStartInfo(string target)
        {
            MessageBox.Show($"In the Registry Editor choose File > Connect Network Registry and enter {target}.", DisplayName,
                MessageBoxButton.OK, MessageBoxImage.Information);
            return new ProcessStartInfo("regedit.exe", "-m");
        }
    }
}
