using System.Collections.Generic;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.DeleteFromAd
{
    public class DeleteFromAdPlugin : DeviceActionPlugin
    {
        public DeleteFromAdPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IPluginExecutor pluginExecutor)
            : base(serviceProvider, deviceUtilities, pluginExecutor)
        {
        }

        public override string DisplayName => "Delete From AD";
        public string Id => "a6476567-521f-4045-aa78-9db3dfe242c3";

        protected override string PluginName => "ActiveDirectory";
        protected override string ActionName => "DeleteAccount";
        protected override string Question => "Are you sure you want to delete {0} computer account(s) from Active Directory?";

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
