using System;
using System.Diagnostics;
using System.IO;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.OpenEventViewer
{
    public class OpenEventViewerPlugin : LocalToolPlugin
    {
        public OpenEventViewerPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IReadOnlyPluginSettingProvider settingProvider)
            : base(serviceProvider, deviceUtilities, settingProvider)
        {
        }

        public override string DisplayName => "Open Event Viewer";
        public string Id => "0a6329c8-3a58-4371-9574-3500dd55a3de";

        protected override string PermissionName => "OpenEventViewer";

        protected override ProcessStartInfo GetStartInfo(string target)
        {
            return new ProcessStartInfo("eventvwr.exe", target);
        }
    }
}
