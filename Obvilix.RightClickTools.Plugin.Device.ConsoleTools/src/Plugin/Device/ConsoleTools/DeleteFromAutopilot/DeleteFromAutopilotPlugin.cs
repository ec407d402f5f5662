using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;
using Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions;

namespace Plugin.Device.ConsoleTools.DeleteFromAutopilot
{
    /// <summary>
    /// Removes the selected devices (by serial number) from Windows Autopilot.
    /// </summary>
    public class DeleteFromAutopilotPlugin : AutopilotDeviceTool
    {
        public DeleteFromAutopilotPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IPluginExecutor pluginExecutor)
            : base(serviceProvider, deviceUtilities, pluginExecutor)
        {
        }

        public override string DisplayName => "Delete From Autopilot";
        public string Id => "B3A1C5F4-8D3E-4C9A-9F5E-2D7B6E8A1C3F";

        protected override string ActionName => Actions.RemoveDeviceFromAutopilot;

        protected override bool Confirm(IList<ConfigMgrObject> computers)
        {
            return MessageBox.Show($"Are you sure you want to delete {computers.Count} computer(s) from Autopilot?", "Are you sure?",
                MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }

        protected override async Task<string> Run(IObvilixClient client, ConfigMgrObject computer, AzureActiveDirectoryServiceConnectionDto connection, string siteCode, string siteServer)
        {
            var serialNumber = GetSerialNumber(computer);
            if (string.IsNullOrEmpty(serialNumber))
                return "no serial number in ConfigMgr hardware inventory";

            var parameters = ConnectionParameters(connection);
            parameters[Parameters.SerialNumber] = serialNumber;
            await client.RunActionNoResults(GraphPlugin, Actions.RemoveDeviceFromAutopilot, new List<Dictionary<string, object>> { parameters });
            return $"removed serial number {serialNumber} from Autopilot (tenant {connection.TenantID})";
        }
    }
}
