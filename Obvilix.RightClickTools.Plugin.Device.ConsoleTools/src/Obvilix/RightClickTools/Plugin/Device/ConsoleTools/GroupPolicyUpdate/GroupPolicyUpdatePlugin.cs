using System.Collections.Generic;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.GroupPolicyUpdate
{
    public class GroupPolicyUpdatePlugin : DeviceActionPlugin
    {
        public GroupPolicyUpdatePlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IPluginExecutor pluginExecutor)
            : base(serviceProvider, deviceUtilities, pluginExecutor)
        {
        }

        public override string DisplayName => "Group Policy Update";
        public string Id => "194b05e4-2c05-40ea-9d24-4b6f3e955938";

        protected override string PluginName => "SystemInformation";
        protected override string ActionName => "GroupPolicyUpdate";
        protected override string Question => "Are you sure you want to update the computer and user group policy on {0} computer(s)?";

        protected override Dictionary<string, object> GetParameters(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            return new Dictionary<string, object>
            {
                { "ComputerName", computer.Name },
                { "UpdateComputerPolicy", true },
                { "UpdateUserPolicy", true }
            };
        }
    }
}
