using System.Collections.Generic;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.EnableInAD
{
    public class EnableInAdPlugin : DeviceActionPlugin
    {
        public EnableInAdPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IPluginExecutor pluginExecutor)
            : base(serviceProvider, deviceUtilities, pluginExecutor)
        {
        }

        public override string DisplayName => "Enable in AD";
        public string Id => "3c882e10-7971-436d-b638-9c6911966b69";

        protected override string PluginName => "ActiveDirectory";
        protected override string ActionName => "EnableAccount";
        protected override string Question => "Are you sure you want to enable {0} computer account(s) in Active Directory?";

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
