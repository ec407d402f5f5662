using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ScheduleRestartShutdown
{
    public class ScheduleRestartShutdownPlugin : MultiDeviceBasePlugin
    {
        private readonly IPluginExecutor _pluginExecutor;

        public ScheduleRestartShutdownPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IPluginExecutor pluginExecutor)
            : base(serviceProvider, deviceUtilities)
        {
            _pluginExecutor = pluginExecutor;
        }

        public override string DisplayName => "Schedule Restart/Shutdown";
        public string Id => "a989ac6a-fbc8-43ee-a9fc-a5016a279c28";

        public override Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            var viewModel = new Device_ScheduleShutdownRestart_ViewModel(_pluginExecutor);
            viewModel.DeviceScheduleShutdownRestart(computer, _serviceProvider.ClientFactory);
            return Task.CompletedTask;
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            var viewModel = new Device_ScheduleShutdownRestart_ViewModel(_pluginExecutor);
            var deviceData = viewModel.Show(computers, description);
            if (deviceData == null)
            {
                _pluginExecutor.Shutdown();
                return;
            }

            var window = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            window.Title = DisplayName + " - " + description;
            window.TopLabel = DisplayName;
            window.MiddleLabel = description;
            window.ConfigMgrObjects = computers;
            window.SiteCode = siteCode;
            window.SmsProvider = siteServer;

            await window.Show();
            window.RunAction("SystemInformation", "ScheduleShutdown", deviceData);
        }

        public override async Task<bool> UserHasPermission() => await _serviceProvider.PermissionService.UserHasPermission("SystemInformation", "ScheduleShutdown");
    }
}
