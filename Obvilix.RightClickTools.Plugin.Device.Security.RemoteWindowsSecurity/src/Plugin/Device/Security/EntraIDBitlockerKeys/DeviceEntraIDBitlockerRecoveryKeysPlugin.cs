/*
 * Opens a window that lists Entra ID BitLocker recovery keys for one or more ConfigMgr devices,
 * and reports whether the user holds the matching Microsoft Graph permission. Both Execute
 * overloads build the same window and view model, which gets the client factory, site server, site
 * code and logger. Each returns a completed task right after Show, without waiting for the window
 * to close.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Plugin.Device.Security.EntraIDBitlockerKeys
{
    public class DeviceEntraIDBitlockerRecoveryKeysPlugin : MultiDeviceBasePlugin
    {
        /// <summary>
        /// Typed for the view model, not the plugin, and only handed on to each view model created
        /// here.
        /// </summary>
        private readonly ILogger<DeviceEntraIDBitlockerRecoveryKeysViewModel> _logger;

        public DeviceEntraIDBitlockerRecoveryKeysPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, ILogger<DeviceEntraIDBitlockerRecoveryKeysViewModel> logger) : base(serviceProvider, deviceUtilities)
        {
            _logger = logger;
        }

        public override string DisplayName => "Entra ID BitLocker Recovery Keys";
        public string Id => "ea53543b-d9d4-47b4-9ab0-aaf64f452307";

        public override Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            var window = new DeviceEntraIDBitlockerRecoveryKeys()
            {
                Title = "Entra ID BitLocker Recovery Keys - " + description
            };

            var viewModel = new DeviceEntraIDBitlockerRecoveryKeysViewModel(_serviceProvider, computers, _serviceProvider.ClientFactory, siteServer, siteCode, _logger);
            window.DataContext = viewModel;
            window.Show();

            return Task.CompletedTask;
        }

        public override Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            var window = new DeviceEntraIDBitlockerRecoveryKeys()
            {
                Title = "Entra ID BitLocker Recovery Keys - " + computer.Name
            };

            // Wrapping the single device in a one-item list lets both overloads share the same
            // view model constructor.
            var viewModel = new DeviceEntraIDBitlockerRecoveryKeysViewModel(_serviceProvider, new List<ConfigMgrObject> { computer }, _serviceProvider.ClientFactory, siteServer, siteCode, _logger);
            window.DataContext = viewModel;
            window.Show();

            return Task.CompletedTask;
        }

        public override async Task<bool> UserHasPermission()
        {
            // The permission service's answer for this scope and action is returned unchanged.
            return await _serviceProvider.PermissionService.UserHasPermission("MicrosoftGraph", "GetBitlockerRecoveryKey");
        }
    }
}
