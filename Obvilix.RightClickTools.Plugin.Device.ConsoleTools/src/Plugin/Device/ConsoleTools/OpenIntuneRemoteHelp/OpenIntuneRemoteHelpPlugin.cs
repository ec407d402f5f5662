using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;
using Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions;

namespace Plugin.Device.ConsoleTools.OpenIntuneRemoteHelp
{
    /// <summary>
    /// Intune Remote Help: creates a Remote Help passcode for the Intune devices that carry the selected devices'
    /// names (MicrosoftGraph.CreateRemoteHelpPasscode) and reports it per device.
    /// </summary>
    public class OpenIntuneRemoteHelpPlugin : GraphDeviceTool
    {
        public OpenIntuneRemoteHelpPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IPluginExecutor pluginExecutor)
            : base(serviceProvider, deviceUtilities, pluginExecutor)
        {
        }

        public override string DisplayName => "Intune Remote Help";
        public string Id => "b7837fd5-ba54-49f6-a5e9-6b00eeecc162";

        protected override string ActionName => Actions.CreateRemoteHelpPasscode;

        protected override bool Confirm(IList<ConfigMgrObject> computers) => true;

        protected override async Task<string> Run(IObvilixClient client, ConfigMgrObject computer, AzureActiveDirectoryServiceConnectionDto connection, string siteCode, string siteServer)
        {
            var search = ConnectionParameters(connection);
            search[Parameters.SearchTerm] = computer.Name;
            var devices = (await client.RunActionWithMultipleResults<IntuneDevice>(GraphPlugin, Actions.GetIntuneDevices,
                    new List<Dictionary<string, object>> { search }))
                .Where(d => string.Equals(d.DeviceName, computer.Name, StringComparison.OrdinalIgnoreCase))
                .ToList();

            if (devices.Count == 0)
                return $"not found in Intune (tenant {connection.TenantID})";

            var passcodes = new List<string>();
            foreach (var device in devices)
            {
                var passcode = await client.RunActionWithSingleResult<string>(GraphPlugin, Actions.CreateRemoteHelpPasscode,
                    new Dictionary<string, object> { { Parameters.DeviceId, device.AzureADDeviceId } });
                passcodes.Add(passcode);
            }

            return $"Remote Help passcode {string.Join(", ", passcodes)} (tenant {connection.TenantID})";
        }
    }
}
