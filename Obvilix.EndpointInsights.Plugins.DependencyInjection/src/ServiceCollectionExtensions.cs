/*
 * Registers the endpoint insights plugin services on an IServiceCollection: a ConfigMgr database
 * connection factory, then two plugins through the core AddPlugin helper, each under its own
 * plugin interface.
 */
using Microsoft.Extensions.DependencyInjection;
using Obvilix.EndpointInsights.Plugins.ConfigMgrServer;
using Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions;

namespace Obvilix.EndpointInsights.Plugins.DependencyInjection
{
    public static class ServiceCollectionExtensions
    {
        public static void AddObvilixEndpointInsightsPlugins(this IServiceCollection services)
        {
            // Transient lifetime, so each resolution creates a new factory instance.
            services.AddTransient<IConfigMgrDbConnectionFactoryEi, ConfigMgrDbConnectionFactoryEi>();

            Core.Plugins.Base.DependencyInjection.ServiceCollectionExtensions.AddPlugin<IConfigMgrServerPlugin, ConfigMgrPlugin>(services);

            Core.Plugins.Base.DependencyInjection.ServiceCollectionExtensions.AddPlugin<EndpointInsights.Abstractions.IEndpointInsightsPlugin, EndpointInsights.EndpointInsights>(services);
        }
    }
}
