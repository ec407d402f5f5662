using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SendNotification
{
    /// <summary>
    /// Shows a toast notification (title and message) to the users of the selected devices.
    /// </summary>
    public class SendNotificationPlugin : MultiDeviceBasePlugin
    {
        private readonly IPluginExecutor _pluginExecutor;

        public SendNotificationPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IPluginExecutor pluginExecutor)
            : base(serviceProvider, deviceUtilities)
        {
            _pluginExecutor = pluginExecutor;
        }

        public override string DisplayName => "Send Notification";
        public string Id => "2b639018-d8a3-41c7-97b9-3226c9919aaa";

        public override Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            return Execute(new List<ConfigMgrObject> { computer }, siteCode, siteServer, computer.Name);
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            var dialog = new SendNotificationWindow();
            if (dialog.ShowDialog() != true)
            {
                _pluginExecutor.Shutdown();
                return;
            }

            var deviceData = new List<Dictionary<string, object>>();
            foreach (var computer in computers)
            {
                deviceData.Add(new Dictionary<string, object>
                {
                    { "ComputerName", computer.Name },
                    { Parameters.Title, dialog.NotificationTitleText },
                    { Parameters.Message, dialog.NotificationMessageText },
                    { Parameters.ImageType, SupportedToastImageTypes.None }
                });
            }

            var window = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            window.Title = DisplayName + " - " + description;
            window.TopLabel = DisplayName;
            window.MiddleLabel = description;
            window.ConfigMgrObjects = computers;
            window.SiteCode = siteCode;
            window.SmsProvider = siteServer;

            await window.Show();
            window.RunAction("SystemInformation", "SendValteViaNotification", deviceData);
        }

        public override async Task<bool> UserHasPermission() => await _serviceProvider.PermissionService.UserHasPermission("SystemInformation", "SendValteViaNotification");
    }
}
