/*
 * Exposes the Quick Query right-click action to the host. It reports whether the current user may
 * use it and, when run, opens one query window for each selected object. UserHasPermission gates
 * the action on nine server permissions. Execute takes the selected rows and asks for confirmation
 * when more than one is selected. It then passes each row's Name, the site server, the site code
 * and the client factory to a new DisplayQuery_ViewModel.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Query
{
    public class QueryPlugin : IPlugin
    {
        private readonly IPluginServiceProvider<QueryPlugin> _serviceProvider;
        private readonly ILogger<DisplayQuery_ViewModel> _logger;

        public string Id { get; } = @"7d8cb87a-ec2f-43bb-87e5-730e5e6515c8";
        public string DisplayName => "Quick Query";

        public QueryPlugin(IPluginServiceProvider<QueryPlugin> serviceProvider, ILogger<DisplayQuery_ViewModel> logger)
        {
            _serviceProvider = serviceProvider;
            _logger = logger;
        }

        /// <summary>
        /// Each permission check is awaited in turn before the results are combined, so all nine
        /// checks run even when an earlier one is false. The action is allowed only when every
        /// check is granted.
        /// </summary>
        public async Task<bool> UserHasPermission()
        {
            var folderRead = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "GetDeviceCollectionFolders");
            var folders = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "GetUserCollectionFolders");
            var queries = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "GetQueries");
            var containerItems = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "GetObjectContainerItems");
            var userCollections = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "GetAllUserCollections");
            var deviceCollections = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "GetAllDeviceCollections");
            var queryResults = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "RunCMWqlQuery");
            var saveQuery = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "SaveQuery");
            var createQuery = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "CreateQuery");

            return folderRead
                && folders
                && queries
                && containerItems
                && userCollections
                && deviceCollections
                && queryResults
                && saveQuery
                && createQuery;
        }

        public async Task Execute(InputParameters parameters)
        {
            // A single selection opens without a prompt. Answering No to the prompt for several
            // objects shuts down the plugin executor and opens nothing.
            if (parameters.Parameters.Count > 1)
            {
                MessageBoxResult result = MessageBox.Show($"Are you sure you want to view content status for {parameters.Parameters.Count} objects?", "Are you sure?", MessageBoxButton.YesNo);

                if (result == MessageBoxResult.No)
                {
                    _serviceProvider.PluginExecutor.Shutdown();
                    return;
                }
            }

            // Rows are opened one after another, each awaited before the next. Each row gets its
            // own view model, and all of them share the plugin's logger.
            foreach (var parameter in parameters.Parameters)
            {
                var dp = new DisplayQuery_ViewModel(_logger);
                await dp.DisplayQuery(parameter["Name"]?.ToString(), parameters.SiteServer, parameters.SiteCode, _serviceProvider.ClientFactory);
            }
        }
    }
}
