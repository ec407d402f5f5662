using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.RunningProcesses
{
    public class RunningProcessesPlugin : SingleDeviceBasePlugin
    {
        public RunningProcessesPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities)
            : base(serviceProvider, deviceUtilities)
        {
        }

        public override string DisplayName => "Running Processes";
        public string Id => "e2559fbd-0de9-4435-9211-6b96828d6d00";

        public override Task<bool> UserHasPermission()
        {
            return _serviceProvider.PermissionService.UserHasPermission("SystemInformation", "GetRunningProcesses");
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer)
        {
            if (computers.Count > 1 && MessageBox.Show($"Are you sure you want to open Running Processes on {computers.Count} computers?",
                    "Are you sure?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
            {
                _serviceProvider.PluginExecutor.Shutdown();
                return;
            }

            foreach (var computer in computers)
            {
                var viewModel = new RunningProcessesViewModel(computer.Name, _serviceProvider.ClientFactory);
                var window = new RunningProcessesWindow { DataContext = viewModel };
                window.Show();
                await viewModel.Load();
            }
        }
    }
}
