using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common
{
    /// <summary>
    /// A console tool that asks once, then runs one action for every selected device and shows the results per
    /// device (as Sync Intune Policy does). Subclasses name the action and the parameters of each device.
    /// </summary>
    public abstract class DeviceActionPlugin : MultiDeviceBasePlugin
    {
        private readonly IPluginExecutor _pluginExecutor;

        protected DeviceActionPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IPluginExecutor pluginExecutor)
            : base(serviceProvider, deviceUtilities)
        {
            _pluginExecutor = pluginExecutor;
        }

        protected abstract string PluginName { get; }

        protected abstract string ActionName { get; }

        protected abstract string Question { get; }

        protected abstract Dictionary<string, object> GetParameters(ConfigMgrObject computer, string siteCode, string siteServer);

        public override Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            return Execute(new List<ConfigMgrObject> { computer }, siteCode, siteServer, computer.Name);
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            if (MessageBox.Show(string.Format(Question, computers.Count), "Are you sure?", MessageBoxButton.YesNo,
                    MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                _pluginExecutor.Shutdown();
                return;
            }

            var deviceData = new List<Dictionary<string, object>>();
            foreach (var computer in computers)
                deviceData.Add(GetParameters(computer, siteCode, siteServer));

            var window = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            window.Title = DisplayName + " - " + description;
            window.TopLabel = DisplayName;
            window.MiddleLabel = description;
            window.ConfigMgrObjects = computers;
            window.SiteCode = siteCode;
            window.SmsProvider = siteServer;

            await window.Show();
            window.RunAction(PluginName, ActionName, deviceData);
        }

        public override async Task<bool> UserHasPermission() => await _serviceProvider.PermissionService.UserHasPermission(PluginName, ActionName);
    }
}
