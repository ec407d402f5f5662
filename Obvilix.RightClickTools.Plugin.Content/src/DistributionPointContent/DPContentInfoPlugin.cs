using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using System.Threading.Tasks;
using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Content.DistributionPointContent
{
    /// <summary>
    /// Shows the content on a distribution point and its distribution state.
    /// </summary>
    public class DPContentInfoPlugin : IPlugin
    {
        private readonly IPluginServiceProvider<DPContentInfoPlugin> _serviceProvider;
        private readonly ILogger<DP_ContentInfo_ViewModel> _logger;

        public DPContentInfoPlugin(IPluginServiceProvider<DPContentInfoPlugin> serviceProvider, ILogger<DP_ContentInfo_ViewModel> logger)
        {
            _serviceProvider = serviceProvider;
            _logger = logger;
        }

        public string Id => "f02f1f94-4437-4b58-b07a-478b124cfe30";

        public string DisplayName => "Distribution Point Content Info";

        public Task<bool> UserHasPermission()
        {
            return _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "GetDistributionPointContent");
        }

        public Task Execute(InputParameters parameters)
        {
            if (parameters.Parameters.Count > 1)
            {
                var confirm = MessageBox.Show($"Are you sure you want to view content for {parameters.Parameters.Count} objects?",
                                              "Are you sure?",
                                              MessageBoxButton.YesNo);

                if (confirm == MessageBoxResult.No)
                {
                    _serviceProvider.PluginExecutor.Shutdown();
                    return Task.CompletedTask;
                }
            }

            foreach (var item in parameters.Parameters)
            {
                var context = new DP_ContentInfo_ViewModel(_serviceProvider.ClientFactory, _logger);
                context.DPContentInfo(item["Name"]?.ToString(), parameters.SiteServer, parameters.SiteCode);
            }

            return Task.CompletedTask;
        }
    }
}
