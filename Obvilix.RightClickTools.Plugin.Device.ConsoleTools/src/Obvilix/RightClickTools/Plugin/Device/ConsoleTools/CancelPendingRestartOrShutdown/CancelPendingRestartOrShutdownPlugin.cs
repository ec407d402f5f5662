using System.Collections.Generic;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.CancelPendingRestartOrShutdown
{
    public class CancelPendingRestartOrShutdownPlugin : DeviceActionPlugin
    {
        public CancelPendingRestartOrShutdownPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IPluginExecutor pluginExecutor)
            : base(serviceProvider, deviceUtilities, pluginExecutor)
        {
        }

        public override string DisplayName => "Cancel Pending Restart/Shutdown";
        public string Id => "6d330d15-5ec1-4591-a862-89cf82d53bb9";

        protected override string PluginName => "SystemInformation";
        protected override string ActionName => "CancelShutdown";
        protected override string Question => "Are you sure you want to cancel the pending restart/shutdown on {0} computer(s)?";

        protected override Dictionary<string, object> GetParameters(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            return new Dictionary<string, object>
            {
                { "ComputerName", computer.Name }
            };
        }
    }
}
