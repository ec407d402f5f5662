using System;
using System.Diagnostics;
using System.IO;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.InteractivePowerShellPrompt
{
    public class InteractivePowerShellPromptPlugin : LocalToolPlugin
    {
        public InteractivePowerShellPromptPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IReadOnlyPluginSettingProvider settingProvider)
            : base(serviceProvider, deviceUtilities, settingProvider)
        {
        }

        public override string DisplayName => "Interactive PowerShell Prompt";
        public string Id => "3fea0a3b-2b0b-4479-bcf5-c6c1ee607412";

        protected override string PermissionName => "InteractivePowerShellPrompt";

        protected override ProcessStartInfo GetStartInfo(string target)
        {
            return new ProcessStartInfo("powershell.exe", "-NoExit -Command \"Enter-PSSession -ComputerName '" + target + "'\"");
        }
    }
}
