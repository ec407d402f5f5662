using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.OpenServiceNowDevice
{
    /// <summary>
    /// Opens each selected device's configuration item in the ServiceNow instance set on the Service Now configure
    /// page (setting ServiceNow.ServiceNowInstanceURL).
    /// </summary>
    public class OpenServiceNowDevicePlugin : SingleDeviceBasePlugin
    {
        public OpenServiceNowDevicePlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities)
            : base(serviceProvider, deviceUtilities)
        {
        }

        public override string DisplayName => "Open ServiceNow";
        public string Id => "30adc556-d95d-4515-8e55-c85eb10f8ea4";

        public override Task<bool> UserHasPermission()
        {
            return _serviceProvider.PermissionService.UserHasPermission("ServiceNow", "OpenComputerInServiceNow");
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer)
        {
            if (computers.Count > 1 && MessageBox.Show($"Are you sure you want to run this command on {computers.Count} computers?",
                    "Are you sure?", MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                _serviceProvider.PluginExecutor.Shutdown();
                return;
            }

            var settings = await _serviceProvider.ClientFactory.CreateClient().GetAllSettings();
            var instanceUrl = settings.LastOrDefault(s => s.Plugin == "ServiceNow" && s.Name == "ServiceNowInstanceURL")?.Value;

            if (!Uri.TryCreate(instanceUrl, UriKind.Absolute, out var instance))
            {
                MessageBox.Show("No ServiceNow instance URL is set. Set it in Configure Obvilix > Service Now.", "ServiceNow", MessageBoxButton.OK, MessageBoxImage.Information);
                _serviceProvider.PluginExecutor.Shutdown();
                return;
            }

            foreach (var computer in computers)
            {
                Process.Start(new Uri(instance, "cmdb_ci_computer_list.do?sysparm_query=name=" + Uri.EscapeDataString(computer.Name ?? string.Empty)).ToString());
            }

            _serviceProvider.PluginExecutor.Shutdown();
        }
    }
}
