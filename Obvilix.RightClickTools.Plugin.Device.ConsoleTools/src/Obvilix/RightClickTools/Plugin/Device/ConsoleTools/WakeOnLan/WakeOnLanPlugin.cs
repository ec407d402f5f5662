using System.Collections.Generic;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.WakeOnLan
{
    public class WakeOnLanPlugin : DeviceActionPlugin
    {
        public WakeOnLanPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IPluginExecutor pluginExecutor)
            : base(serviceProvider, deviceUtilities, pluginExecutor)
        {
        }

        public override string DisplayName => "Wake On Lan";
        public string Id => "d7d402b4-bc36-4702-b857-0f40d1293dd6";

        protected override string PluginName => "ConfigMgrServer";
        protected override string ActionName => "WakeonLAN";
        protected override string Question => "Are you sure you want to send Wake On Lan packets to {0} computer(s)?";

        protected override Dictionary<string, object> GetParameters(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            return new Dictionary<string, object>
            {
                { "ComputerName", computer.Name },
                { "SmsProvider", siteServer },
                { "SiteCode", siteCode },
                { "ResourceID", computer.ResourceID?.ToString() }
            };
        }
    }
}
