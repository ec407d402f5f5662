using System;
using System.Diagnostics;
using System.IO;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.RemoteControlTools
{
    public class RemoteControlPlugin : LocalToolPlugin
    {
        public RemoteControlPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IReadOnlyPluginSettingProvider settingProvider)
            : base(serviceProvider, deviceUtilities, settingProvider)
        {
        }

        public override string DisplayName => "Remote Control";
        public string Id => "e6928fdd-ebde-4402-bb91-395da8090b4e";

        protected override string PermissionName => "RemoteControl";

        protected override ProcessStartInfo GetStartInfo(string target)
        {
            // the ConfigMgr remote control viewer ships with the admin console this extension runs in (bin\i386)
            return new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "i386", "CmRcViewer.exe"), target);
        }
    }
}
