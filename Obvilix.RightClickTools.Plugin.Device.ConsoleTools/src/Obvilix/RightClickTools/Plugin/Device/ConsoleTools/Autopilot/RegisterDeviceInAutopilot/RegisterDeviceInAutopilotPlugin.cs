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

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Autopilot.RegisterDeviceInAutopilot
{
    /// <summary>
    /// Registers the selected devices in Windows Autopilot with the serial numbers and hardware hashes from ConfigMgr
    /// hardware inventory (ConfigMgrServer.GetSerialNumbersAndHardwareHashes) and an optional group tag.
    /// </summary>
    public class RegisterDeviceInAutopilotPlugin : AutopilotDeviceTool
    {
        private string _groupTag;
        private Dictionary<string, (string SerialNumber, string HardwareHash)> _devices = new Dictionary<string, (string SerialNumber, string HardwareHash)>();

        public RegisterDeviceInAutopilotPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IPluginExecutor pluginExecutor)
            : base(serviceProvider, deviceUtilities, pluginExecutor)
        {
        }

        public override string DisplayName => "Register in Autopilot";
        public string Id => "D4B2E6A7-9F8D-4E7B-8A6F-3C2D5E9B7A4C";

        protected override string ActionName => Actions.RegisterDeviceInAutopilot;

        protected override bool Confirm(IList<ConfigMgrObject> computers)
        {
            var dialog = new InputDialog(DisplayName, $"Register {computers.Count} computer(s) in Autopilot with the group tag (may be empty):");
            if (dialog.ShowDialog() != true)
                return false;

            _groupTag = dialog.InputText ?? string.Empty;
            return true;
        }

        protected override async Task Prepare(IObvilixClient client, IList<ConfigMgrObject> computers, string siteCode, string siteServer)
        {
            _devices = await client.RunActionWithSingleResult<Dictionary<string, (string SerialNumber, string HardwareHash)>>("ConfigMgrServer", "GetSerialNumbersAndHardwareHashes",
                InventoryParameters(computers, siteCode, siteServer)) ?? new Dictionary<string, (string SerialNumber, string HardwareHash)>();
        }

        protected override async Task<string> Run(IObvilixClient client, ConfigMgrObject computer, AzureActiveDirectoryServiceConnectionDto connection, string siteCode, string siteServer)
        {
            if (!computer.ResourceID.HasValue || !_devices.TryGetValue(computer.ResourceID.Value.ToString(), out var device) ||
                string.IsNullOrEmpty(device.SerialNumber) || string.IsNullOrEmpty(device.HardwareHash))
                return "no serial number or hardware hash in ConfigMgr hardware inventory";

            var parameters = ConnectionParameters(connection);
            parameters[Parameters.SerialNumber] = device.SerialNumber;
            parameters[Parameters.HardwareHash] = device.HardwareHash;
            parameters[Parameters.GroupTag] = _groupTag;
            await client.RunActionNoResults(GraphPlugin, Actions.RegisterDeviceInAutopilot, new List<Dictionary<string, object>> { parameters });
            return $"registered serial number {device.SerialNumber} in Autopilot (tenant {connection.TenantID})";
        }
    }
}
