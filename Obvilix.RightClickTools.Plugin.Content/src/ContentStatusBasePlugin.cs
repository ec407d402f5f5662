/*
 * Base class for plugins that open one content status window per selected console item. Subclasses
 * decide how to read a feature name and type from each item's dictionary. Execute asks for
 * confirmation when more than one item is selected. It then builds a window for each item against
 * the site's WMI namespace, shows it and starts its view model's action. Permission rests on a
 * single GetContentStatus check against ConfigMgrServer.
 */
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Content
{
    public abstract class ContentStatusBasePlugin : IPlugin
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IPermissionService _permissionService;
        private readonly IPluginExecutor _pluginExecutor;

        public abstract string DisplayName { get; }

        public ContentStatusBasePlugin(IObvilixClientFactory clientFactory, IPermissionService permissionService, IPluginExecutor pluginExecutor)
        {
            _clientFactory = clientFactory;
            _permissionService = permissionService;
            _pluginExecutor = pluginExecutor;
        }

        public abstract string GetFeatureType(IDictionary<string, object> item);
        public abstract string GetFeatureName(IDictionary<string, object> item);

        public Task<bool> UserHasPermission()
        {
            return _permissionService.UserHasPermission("ConfigMgrServer", "GetContentStatus");
        }

        public Task Execute(InputParameters parameters)
        {
            // A single item opens directly; two or more trigger one prompt, so five selected items
            // ask once for all five windows.
            if (parameters.Parameters.Count > 1)
            {
                var confirm = MessageBox.Show($"Are you sure you want to view content status for {parameters.Parameters.Count} objects?",
                                              "Are you sure?",
                                              MessageBoxButton.YesNo);

                if (confirm == MessageBoxResult.No)
                {
                    // Declining shuts the plugin executor down and opens no windows, not even for
                    // the first item.
                    _pluginExecutor.Shutdown();
                    return Task.CompletedTask;
                }
            }

            foreach (var item in parameters.Parameters)
            {
                var softwareName = GetFeatureName(item);
                var softwareType = GetFeatureType(item);
                var packageId = "";
                if (softwareType == "2")
                {
                    // A missing PackageID key yields an empty string rather than an exception.
                    packageId = item.TryGetValue("PackageID", out var pid) ? pid.ToString() : string.Empty;
                }

                var window = new ContentStatus(
                    softwareName,
                    softwareType,
                    parameters.SiteServer,
                    $"root\\sms\\site_{parameters.SiteCode}",
                    _clientFactory,
                    _pluginExecutor,
                    packageId
                );

                // Show does not block, so each item's window opens in turn and is already visible
                // before RunAction starts its work.
                window.Show();
                window.Context.RunAction();
            }
            return Task.CompletedTask;
        }
    }
}
