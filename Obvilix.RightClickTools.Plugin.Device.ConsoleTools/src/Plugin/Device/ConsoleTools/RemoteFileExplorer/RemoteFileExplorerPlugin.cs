/*
 * Opens the remote file explorer from the console for selected devices. It asks for confirmation
 * when more than one device is selected. For each device it then reads ComputerName, builds a view
 * model for that name with the client factory, and opens a separate window bound to it. Access
 * depends on the Filesystem GetDirectoryEntries permission.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Plugin.Device.ConsoleTools.RemoteFileExplorer
{
    public class RemoteFileExplorerPlugin : IPlugin
    {
        private readonly IPermissionService _permissionService;
        private readonly IPluginExecutor _pluginExecutor;
        private readonly IObvilixClientFactory _clientFactory;
        public Guid Id { get; } = Guid.Parse("7C2A12CA-5020-483B-B317-7035632DBEA7");

        public RemoteFileExplorerPlugin(IPermissionService permissionService, IPluginExecutor pluginExecutor, IObvilixClientFactory clientFactory)
        {
            _permissionService = permissionService;
            _pluginExecutor = pluginExecutor;
            _clientFactory = clientFactory;
        }

        public string DisplayName => "Remote File Explorer";
        public async Task Execute(InputParameters parameters)
        {
            // A single device opens without a prompt; answering No shuts down the plugin executor
            // and opens nothing.
            if (parameters.Parameters.Count > 1 && MessageBox.Show($"Are you sure you want to open Remote File Explorer on {parameters.Parameters.Count} computers?",
                    "Are you sure?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
            {
                _pluginExecutor.Shutdown();
                return;
            }

            foreach (var param in parameters.Parameters)
            {
                // An exception for one device is shown with its message and stack trace, and the
                // loop goes on to the next device.
                try
                {
                    var computerName = param["ComputerName"]?.ToString();

                    // A missing or empty name skips only this device, after an error message.
                    if (string.IsNullOrEmpty(computerName))
                    {
                        MessageBox.Show("Unable to retrieve computer name from the selected device.",
                            "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                        continue;
                    }

                    var window = new RemoteFileExplorerWindow();
                    var viewModel = new RemoteFileExplorerViewModel(computerName, _clientFactory);
                    window.DataContext = viewModel;
                    // Show returns at once, so the windows for all devices open side by side.
                    window.Show();
                }
                catch (Exception e)
                {
                    MessageBox.Show("Unable to launch Remote File Explorer: " + e.Message + Environment.NewLine + "Stack Trace: " + e.StackTrace, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        public async Task<bool> UserHasPermission() => await _permissionService.UserHasPermission("Filesystem", "GetDirectoryEntries");
    }
}
