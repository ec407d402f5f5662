using System.Collections.Generic;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.DisableInAD
{
    public class DisableInAdPlugin : DeviceActionPlugin
    {
        public DisableInAdPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IPluginExecutor pluginExecutor)
            : base(serviceProvider, deviceUtilities, pluginExecutor)
        {
        }

        public override string DisplayName => "Disable in AD";
        public string Id => "2d869f1e-6c9b-4e0c-bd5f-b26160642443";

        protected override string PluginName => "ActiveDirectory";
        protected override string ActionName => "DisableAccount";
        protected override string Question => "Are you sure you want to disable {0} computer account(s) in Active Directory?";

        protected override Dictionary<string, object> GetParameters(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            return new Dictionary<string, object>
            {
                { "ComputerName", computer.Name },
                { "SamAccountName", computer.Name + "$" },
                { "Domain", computer.Domain }
            };
        }
    }
}
