/*
 * For each selected task sequence item, the plugin creates a TS_ContentInfo_ViewModel and passes
 * it the item's name, package ID, site server and site code through TSContentInfo. The view model
 * draws on the plugin's shared service provider and logger. Using the plugin requires both task
 * sequence content and distribution point rights. When several items are selected, the user is
 * asked to confirm first, and declining shuts the executor down.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using System.Threading.Tasks;
using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Content.TaskSequenceContent
{
    public class TaskSequenceContentInfoPlugin : IPlugin
    {
        private readonly IPluginServiceProvider<TaskSequenceContentInfoPlugin> _serviceProvider;
        private readonly ILogger<TS_ContentInfo_ViewModel> _logger;

        public TaskSequenceContentInfoPlugin(IPluginServiceProvider<TaskSequenceContentInfoPlugin> serviceProvider, ILogger<TS_ContentInfo_ViewModel> logger)
        {
            _serviceProvider = serviceProvider;
            _logger = logger;
        }

        public string Id => "7e2d8fee-0820-478d-a1dd-84a0bb90f12d";

        public string DisplayName => "Task Sequence Content Info";

        public async Task<bool> UserHasPermission()
        {
            var canGetTaskSequenceContent = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "GetTaskSequenceContent");
            // The two checks are awaited one after the other, and both must pass; missing either
            // right returns false.
            var canGetDistributionPoints = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "GetDistributionPoints");

            return canGetTaskSequenceContent && canGetDistributionPoints;
        }
        public Task Execute(InputParameters parameters)
        {
            if (parameters.Parameters.Count > 1)
            {
                var confirm = MessageBox.Show($"Are you sure you want to view content for {parameters.Parameters.Count} objects?",
                                              "Are you sure?",
                                              MessageBoxButton.YesNo);

                // Declining opens no view models and shuts the plugin executor down.
                if(confirm == MessageBoxResult.No)
                {
                    _serviceProvider.PluginExecutor.Shutdown();
                    return Task.CompletedTask;
                }
            }

            foreach (var item in parameters.Parameters)
            {
                // A new view model is made for every item, so each item's state is kept apart.
                var context = new TS_ContentInfo_ViewModel(_serviceProvider, _logger);
                // Unlike TryGetValue in the base plugin, these lookups need both keys to be
                // present; the ?. only turns a null value into a null string.
                context.TSContentInfo(item["Name"]?.ToString(), item["PackageID"]?.ToString(), parameters.SiteServer, parameters.SiteCode);
            }

            return Task.CompletedTask;
        }
    }
}
