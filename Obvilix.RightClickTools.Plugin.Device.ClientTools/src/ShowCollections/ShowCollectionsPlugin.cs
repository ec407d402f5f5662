/*
 * Opens an advanced collection-information window for each selected device. Each window is bound
 * to its own view model, which gets the plugin's client factory and an injected logger. Whether
 * the user may remove devices from collections is checked once up front and applied to every view
 * model's RemoveFromCollection command.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.ConsoleExtension.Client;
using Obvilix.RightClickTools.ConsoleExtension.Client;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.ShowCollections
{
    public class ShowCollectionsPlugin : SingleDeviceBasePlugin
    {
        /// <summary>
        /// Injected typed logger that is passed on to every view model. The plugin's own debug
        /// lines go to _serviceProvider.Logger instead.
        /// </summary>
        private readonly ILogger<Device_ShowCollections_ViewModel> _logger;

        public ShowCollectionsPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, ILogger<Device_ShowCollections_ViewModel> logger) : base(serviceProvider, deviceUtilities)
        {
            _logger = logger;
        }

        public string Id => "41bc59c8-88b8-43cc-a5a2-fe4e6f408c4a";

        public override string DisplayName => "Show Collections - Advanced";

        public override Task<bool> UserHasPermission()
        {
            return _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "GetDeviceCollectionInformationforDevice");
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer)
        {
            // Awaited once before the loop, so all windows share one permission result instead of
            // asking per device.
            bool removePermission = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "RemoveDevicesfromCollection");

            _serviceProvider.Logger.LogDebug("Execute() - Start");
            _serviceProvider.Logger.LogDebug("Execute() - Called with " + computers.Count + " computers");
            // An empty list opens no windows and writes only the two debug lines above.
            foreach (ConfigMgrObject configMgrObject in computers)
            {
                var window = new Device_ShowCollections();
                _serviceProvider.Logger.LogDebug("ComputerName: + " + configMgrObject.Name);

                window.Title = "Advanced Collection Information - " + configMgrObject.Name;

                // The ResourceID is passed as a string, and the site code and server are passed
                // through unchanged.
                var viewModel = new Device_ShowCollections_ViewModel(configMgrObject.Name, configMgrObject.ResourceID.ToString(), siteCode, siteServer, this._serviceProvider.ClientFactory, _logger);
                viewModel.RemoveFromCollection.CanExecute = removePermission;
                window.DataContext = viewModel;
                window.Show();
            }
        }
    }
}
