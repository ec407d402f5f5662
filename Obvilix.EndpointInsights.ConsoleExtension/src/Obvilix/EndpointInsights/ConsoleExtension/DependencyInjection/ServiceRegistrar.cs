using System;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Obvilix.Core.Common.Entry;
using Obvilix.Core.ConsoleExtension;
using Obvilix.Core.ConsoleExtension.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Menu;
using Obvilix.EndpointInsights.ConsoleExtension.Node.EndpointInsightsRoot;
using Obvilix.EndpointInsights.ConsoleExtension.Settings;
using Obvilix.EndpointInsights.Plugin.Query.Reports;
using Obvilix.EndpointInsights.Plugin.Reports.Reports.EndpointInsights;
using Obvilix.EndpointInsights.Plugins.DependencyInjection;

namespace Obvilix.EndpointInsights.ConsoleExtension.DependencyInjection
{
    /// <summary>
    /// Registers Endpoint Insights in the console extension host: the dashboard node, the report viewer and the
    /// device report tools, the report server settings, and the Endpoint Insights server plugins the console runs
    /// when it hosts them itself.
    /// </summary>
    public class ServiceRegistrar : IServiceRegistrar
    {
        public void RegisterServices(IServiceCollection services, IConfiguration configuration)
        {
            services.AddObvilixEndpointInsightsPlugins();

            // report server settings, kept in the console extension's appsettings.json
            var section = configuration.GetSection(nameof(EndpointInsightsSettings));
            services.Configure<EndpointInsightsSettings>(section);
            services.AddTransient<IWritableOptions<EndpointInsightsSettings>>(provider =>
                new WritableOptions<EndpointInsightsSettings>(provider.GetService<IOptionsMonitor<EndpointInsightsSettings>>(),
                    (IConfigurationRoot)provider.GetService<IConfiguration>(), section.Key));
            services.AddTransient<IEndpointInsightsSettingProvider, EndpointInsightsSettingProvider>();

            services.CreateNode("Endpoint Insights",
                "Endpoint Insights dashboards and reports",
                Guid.Parse("c934c226-76d7-4c22-887b-3789640c7388"),
                typeof(EndpointInsightsRootNode));

            services.AddPlugins(
                (Guid.Parse("f94a8ec9-6f7d-4b1f-ad83-feaa6eb35052"), typeof(ReportViewerPlugin)),
                (Guid.Parse("a19da54e-4a4c-46f9-afb6-551c22b2000b"), typeof(ReportAllInOneComputerViewPlugin)),
                (Guid.Parse("fbec056e-f55e-406a-83a9-1d5b1f00a7c1"), typeof(ReportComputerDetails)));

            services.CreateMenu("Endpoint Insights", MenuType.Device)
                .AddPlugins(typeof(ReportAllInOneComputerViewPlugin), typeof(ReportComputerDetails));
        }
    }
}
