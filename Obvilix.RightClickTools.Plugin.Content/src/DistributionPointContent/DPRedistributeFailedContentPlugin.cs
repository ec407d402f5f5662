using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Content.DistributionPointContent
{
    /// <summary>
    /// Redistributes every piece of content that failed to reach a distribution point.
    /// </summary>
    public class DPRedistributeFailedContentPlugin : IPlugin
    {
        private readonly IPluginServiceProvider<DPRedistributeFailedContentPlugin> _serviceProvider;

        public DPRedistributeFailedContentPlugin(IPluginServiceProvider<DPRedistributeFailedContentPlugin> serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        public string Id => "a2c859bd-f7fe-4621-aa27-73b439b922dc";

        public string DisplayName => "Redistribute Failed Content";

        public async Task<bool> UserHasPermission()
        {
            var failed = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "GetFailedContentOnDistributionPoint");
            var redistribute = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "RedistributeContenttoDistributionPoint");

            return failed && redistribute;
        }

        public async Task Execute(InputParameters parameters)
        {
            if (parameters.Parameters.Count > 1)
            {
                var confirm = MessageBox.Show($"Are you sure you want to redistribute failed content on {parameters.Parameters.Count} distribution points?",
                                              "Are you sure?",
                                              MessageBoxButton.YesNo);

                if (confirm == MessageBoxResult.No)
                {
                    _serviceProvider.PluginExecutor.Shutdown();
                    return;
                }
            }

            var client = _serviceProvider.ClientFactory.CreateClient();
            foreach (var item in parameters.Parameters)
            {
                var distributionPoint = item["Name"]?.ToString();
                try
                {
                    var packageIds = FailedPackageIds(await client.GetFailedContentOnDistributionPoint(parameters.SiteServer, parameters.SiteCode, distributionPoint));
                    if (packageIds.Count == 0)
                    {
                        MessageBox.Show($"No failed content found on {distributionPoint}.", DisplayName);
                        continue;
                    }

                    if (MessageBox.Show($"Redistribute {packageIds.Count} failed content item(s) on {distributionPoint}?", DisplayName, MessageBoxButton.YesNo) == MessageBoxResult.No)
                    {
                        continue;
                    }

                    foreach (var packageId in packageIds)
                    {
                        await client.RedistributeContentOnDp(parameters.SiteServer, parameters.SiteCode, packageId, distributionPoint);
                    }

                    MessageBox.Show($"Redistribution of {packageIds.Count} content item(s) on {distributionPoint} started.", DisplayName);
                }
                catch (Exception e)
                {
                    _serviceProvider.Logger.LogError(e, "Redistributing failed content on {DistributionPoint} failed", distributionPoint);
                    MessageBox.Show(e.Message, DisplayName, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        /// <summary>
        /// The distinct package IDs of the failed content.
        /// </summary>
        public static IList<string> FailedPackageIds(IEnumerable<SMS_DistributionDPStatus> failed)
        {
            return (failed ?? Enumerable.Empty<SMS_DistributionDPStatus>())
                .Select(f => f.PackageID)
                .Where(p => !string.IsNullOrEmpty(p))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();
        }
    }
}
