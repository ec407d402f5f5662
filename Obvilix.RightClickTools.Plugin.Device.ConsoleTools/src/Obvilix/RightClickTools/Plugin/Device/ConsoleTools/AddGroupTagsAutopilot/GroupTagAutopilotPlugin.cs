using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;
using Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions;
using global::Plugin.Device.ConsoleTools.RemoteFileExplorer;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.AddGroupTagsAutopilot
{
    /// <summary>
    /// Sets the Autopilot group tag of the selected devices (by serial number).
    /// </summary>
    public class GroupTagAutopilotPlugin : AutopilotDeviceTool
    {
        private string _groupTag;

        public GroupTagAutopilotPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IPluginExecutor pluginExecutor)
            : base(serviceProvider, deviceUtilities, pluginExecutor)
        {
        }

        public override string DisplayName => "Group Tag Autopilot";
        public string Id => "C7F3C8E2-2E6D-4E70-9F04-2E351F6C3B63";

        protected override string ActionName => Actions.UpdateGroupTagInAutopilot;

        protected override bool Confirm(IList<ConfigMgrObject> computers)
        {
            var dialog = new InputDialog(DisplayName, $"Group tag for {computers.Count} computer(s):");
            if (dialog.ShowDialog() != true)
                return false;

            _groupTag = dialog.InputText ?? string.Empty;
            return true;
        }

        protected override async Task<string> Run(IObvilixClient client, ConfigMgrObject computer, AzureActiveDirectoryServiceConnectionDto connection, string siteCode, string siteServer)
        {
            var serialNumber = GetSerialNumber(computer);
            if (string.IsNullOrEmpty(serialNumber))
                return "no serial number in ConfigMgr hardware inventory";

            var parameters = ConnectionParameters(connection);
            parameters[Parameters.SerialNumber] = serialNumber;
            parameters[Parameters.GroupTag] = _groupTag;
            await client.RunActionNoResults(GraphPlugin, Actions.UpdateGroupTagInAutopilot, new List<Dictionary<string, object>> { parameters });
            return $"group tag of serial number {serialNumber} set to '{_groupTag}' (tenant {connection.TenantID})";
        }
    }
}
