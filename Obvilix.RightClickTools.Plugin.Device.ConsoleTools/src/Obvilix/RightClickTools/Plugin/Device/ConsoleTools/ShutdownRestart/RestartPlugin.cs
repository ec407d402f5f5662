using System.Collections.Generic;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ShutdownRestart
{
    public class RestartPlugin : DeviceActionPlugin
    {
        public RestartPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IPluginExecutor pluginExecutor)
            : base(serviceProvider, deviceUtilities, pluginExecutor)
        {
        }

        public override string DisplayName => "Restart";
        public string Id => "ffbfa835-eee4-4bb5-a385-917b69eafd4e";

        protected override string PluginName => "SystemInformation";
        protected override string ActionName => "ShutdownComputer";
        protected override string Question => "Are you sure you want to restart {0} computer(s)?";

        protected override Dictionary<string, object> GetParameters(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            return new Dictionary<string, object>
            {
                { "ComputerName", computer.Name },
                { "Restart", true },
                { "SkipIfUserLoggedIn", false }
            };
        }
    }
}
