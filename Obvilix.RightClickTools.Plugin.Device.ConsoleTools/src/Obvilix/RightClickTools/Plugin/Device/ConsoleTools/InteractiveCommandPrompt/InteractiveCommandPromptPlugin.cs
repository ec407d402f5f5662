using System.Diagnostics;
using System.IO;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.RightClickTools.ConsoleExtension.Settings;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.InteractiveCommandPrompt
{
    /// <summary>
    /// Opens a command prompt on the device through PsExec, whose path is set on the Interactive Command Prompt
    /// configure page.
    /// </summary>
    public class InteractiveCommandPromptPlugin : LocalToolPlugin
    {
        private readonly IRightClickToolsSettingProvider _rctSettingProvider;

        public InteractiveCommandPromptPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IReadOnlyPluginSettingProvider settingProvider, IRightClickToolsSettingProvider rctSettingProvider)
            : base(serviceProvider, deviceUtilities, settingProvider)
        {
            _rctSettingProvider = rctSettingProvider;
        }

        public override string DisplayName => "Interactive Command Prompt";
        public string Id => "2e1eb763-491b-40a2-a12a-0c4f28a396d9";

        protected override string PermissionName => "InteractiveCommandPrompt";

        protected override ProcessStartInfo GetStartInfo(string target)
        {
            var psExecPath = _rctSettingProvider.GetPsExecPath();
            if (string.IsNullOrEmpty(psExecPath) || !File.Exists(psExecPath))
            {
                MessageBox.Show("PsExec was not found. Set its path in Configure Obvilix > Interactive Command Prompt.",
                    DisplayName, MessageBoxButton.OK, MessageBoxImage.Information);
                return null;
            }

            return new ProcessStartInfo(psExecPath, @"\\" + target + " cmd.exe");
        }
    }
}
