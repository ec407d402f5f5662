using System;
using System.Diagnostics;
using System.IO;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.RemoteControlTools
{
    public class RdpPlugin : LocalToolPlugin
    {
        public RdpPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IReadOnlyPluginSettingProvider settingProvider)
            : base(serviceProvider, deviceUtilities, settingProvider)
        {
        }

        public override string DisplayName => "Remote Desktop";
        public string Id => "636a0857-5a3f-4568-a0bf-d64a100fa5ba";

        protected override string PermissionName => "RDPComputer";

        protected override ProcessStartInfo GetStartInfo(string target)
        {
            return new ProcessStartInfo("mstsc.exe", "/v:" + target);
        }
    }
}
