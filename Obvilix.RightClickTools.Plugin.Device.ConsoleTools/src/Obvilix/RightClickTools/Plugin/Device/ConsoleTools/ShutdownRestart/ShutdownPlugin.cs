using System.Collections.Generic;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ShutdownRestart
{
    public class ShutdownPlugin : DeviceActionPlugin
    {
        public ShutdownPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IPluginExecutor pluginExecutor)
            : base(serviceProvider, deviceUtilities, pluginExecutor)
        {
        }

        public override string DisplayName => "Shutdown";
        public string Id => "3dad84d0-4b09-4dfc-8a0a-d868c67337c0";

        protected override string PluginName => "SystemInformation";
        protected override string ActionName => "ShutdownComputer";
        protected override string Question => "Are you sure you want to shut down {0} computer(s)?";

        protected override Dictionary<string, object> GetParameters(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            return new Dictionary<string, object>
            {
                { "ComputerName", computer.Name },
                { "Restart", false },
                { "SkipIfUserLoggedIn", false }
            };
        }
    }
}
