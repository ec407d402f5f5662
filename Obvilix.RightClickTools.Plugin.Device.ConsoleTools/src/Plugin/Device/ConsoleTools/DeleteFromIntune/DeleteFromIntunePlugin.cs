using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;
using Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions;

namespace Plugin.Device.ConsoleTools.DeleteFromIntune
{
    /// <summary>
    /// Deletes the Intune managed devices that carry the selected devices' names.
    /// </summary>
    public class DeleteFromIntunePlugin : GraphDeviceTool
    {
        public DeleteFromIntunePlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IPluginExecutor pluginExecutor)
            : base(serviceProvider, deviceUtilities, pluginExecutor)
        {
        }

        public override string DisplayName => "Delete From Intune";
        public string Id => "ebc64422-7cf2-4020-8ec4-957539f00053";

        protected override string ActionName => Actions.DeleteDeviceFromIntune;

        protected override bool Confirm(IList<ConfigMgrObject> computers)
        {
            return MessageBox.Show($"Are you sure you want to delete {computers.Count} computer(s) from Intune?", "Are you sure?",
                MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }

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

            foreach (var device in devices)
            {
                var delete = ConnectionParameters(connection);
                delete[Parameters.DeviceId] = device.Id;
                await client.RunActionNoResults(GraphPlugin, Actions.DeleteDeviceFromIntune, new List<Dictionary<string, object>> { delete });
            }

            return $"deleted {devices.Count} Intune device(s) (tenant {connection.TenantID})";
        }
    }
}
