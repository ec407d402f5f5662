using System;
using System.Diagnostics;
using System.IO;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ManageComputer
{
    public class ManageComputerPlugin : LocalToolPlugin
    {
        public ManageComputerPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IReadOnlyPluginSettingProvider settingProvider)
            : base(serviceProvider, deviceUtilities, settingProvider)
        {
        }

        public override string DisplayName => "Manage Computer";
        public string Id => "1ccd11d5-7739-46e2-8620-e0a8abc28c27";

        protected override string PermissionName => "ManageComputer";

        protected override ProcessStartInfo GetStartInfo(string target)
        {
            return new ProcessStartInfo("compmgmt.msc", "/computer:\\\\" + target) { UseShellExecute = true };
        }
    }
}
