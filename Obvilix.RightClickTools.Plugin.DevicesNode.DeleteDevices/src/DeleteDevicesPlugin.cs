using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.DevicesNode.DeleteDevices
{
    /// <summary>
    /// Devices node tool: finds devices by the criteria chosen in <see cref="DeleteDevicesWindow"/> (unknown
    /// devices, MAC addresses, SMBIOS GUIDs, created within a time span) and deletes them from ConfigMgr.
    /// </summary>
    public class DeleteDevicesPlugin : IPlugin
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IPermissionService _permissionService;
        private readonly IPluginExecutor _pluginExecutor;

        public DeleteDevicesPlugin(IObvilixClientFactory clientFactory, IPermissionService permissionService, IPluginExecutor pluginExecutor)
        {
            _clientFactory = clientFactory;
            _permissionService = permissionService;
            _pluginExecutor = pluginExecutor;
        }

        public string Id => "46723457-32a8-420e-ac99-58a428f1948e";

        public string DisplayName => "Delete Devices";

        public Task<bool> UserHasPermission()
        {
            return _permissionService.UserHasPermission("ConfigMgrServer", "DeleteDevices");
        }

        public Task Execute(InputParameters parameters)
        {
            var viewModel = new DeleteDeviceViewModel();
            var window = new DeleteDevicesWindow();
            // Start is set before the window binds to the view model: the view model raises no change for it.
            viewModel.Start = new Command(async () => await DeleteDevices(viewModel, window, parameters.SiteServer, parameters.SiteCode));
            window.DataContext = viewModel;
            window.Show();
            return Task.CompletedTask;
        }

        private async Task DeleteDevices(DeleteDeviceViewModel viewModel, Window window, string smsProvider, string siteCode)
        {
            var client = _clientFactory.CreateClient();
            var site = new Dictionary<string, object> { ["SmsProvider"] = smsProvider, ["SiteCode"] = siteCode };
            var devices = new Dictionary<string, SMS_R_System>();

            try
            {
                if (viewModel.DeleteUnknownDevices)
                    Add(devices, await client.RunActionWithMultipleResults<SMS_R_System>("ConfigMgrServer", "GetUnknownDevices", With(site)));

                if (viewModel.DeleteByMacAddress && viewModel.MacAddresses.Count > 0)
                    Add(devices, await client.RunActionWithMultipleResults<SMS_R_System>("ConfigMgrServer", "GetDevicesByMACAddress",
                        With(site, "MACAddresses", viewModel.MacAddresses.ToList())));

                if (viewModel.DeleteBySmbiosGuid && viewModel.SmbiosGuids.Count > 0)
                    Add(devices, await client.RunActionWithMultipleResults<SMS_R_System>("ConfigMgrServer", "GetDevicesBySmBiosGuid",
                        With(site, "SmBiosGuids", viewModel.SmbiosGuids.ToList())));

                if (viewModel.DeleteByTimeCreated)
                    Add(devices, await client.RunActionWithMultipleResults<SMS_R_System>("ConfigMgrServer", "GetDevicesByCreationDate",
                        With(site, "DateTime", DateTime.Now - viewModel.TimeCreated)));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not find the devices - " + ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if (devices.Count == 0)
            {
                MessageBox.Show("No devices match the selected criteria.", "Delete Devices", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            var names = string.Join(", ", devices.Values.Select(d => d.ComputerName ?? d.ResourceID.ToString()).Take(20));
            if (MessageBox.Show($"Are you sure you want to delete {devices.Count} device(s) from Configuration Manager?\n{names}{(devices.Count > 20 ? ", ..." : string.Empty)}",
                    "Are you sure?", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }

            try
            {
                var deleted = await client.RunActionWithMultipleResults<SMS_R_System>("ConfigMgrServer", "DeleteDevices",
                    With(site, "ResourceIDs", devices.Keys.ToList()));
                MessageBox.Show($"Deleted {deleted.Count()} of {devices.Count} device(s).", "Delete Devices", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not delete the devices - " + ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            window.Close();
            _pluginExecutor.Shutdown();
        }

        private static List<Dictionary<string, object>> With(Dictionary<string, object> site, string name = null, object value = null)
        {
            var parameters = new Dictionary<string, object>(site);
            if (name != null)
                parameters[name] = value;
            return new List<Dictionary<string, object>> { parameters };
        }

        private static void Add(Dictionary<string, SMS_R_System> devices, IEnumerable<SMS_R_System> found)
        {
            foreach (var device in found.Where(d => d?.ResourceID != null))
                devices[device.ResourceID.ToString()] = device;
        }
    }
}
