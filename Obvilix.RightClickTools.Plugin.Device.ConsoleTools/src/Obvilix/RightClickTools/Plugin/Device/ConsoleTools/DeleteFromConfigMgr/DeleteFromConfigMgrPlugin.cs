using System.Collections.Generic;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.DeleteFromConfigMgr
{
    public class DeleteFromConfigMgrPlugin : DeviceActionPlugin
    {
        public DeleteFromConfigMgrPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IPluginExecutor pluginExecutor)
            : base(serviceProvider, deviceUtilities, pluginExecutor)
        {
        }

        public override string DisplayName => "Delete From ConfigMgr";
        public string Id => "0e29c26f-d7f0-4d04-bb79-4d5a5bfd29d6";

        protected override string PluginName => "ConfigMgrServer";
        protected override string ActionName => "DeleteDevice";
        protected override string Question => "Are you sure you want to delete {0} computer(s) from ConfigMgr?";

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
