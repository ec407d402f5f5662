/*
 * Registers the endpoint insights agent with dependency injection: common core services, then the
 * agent as an IObvilixAgentPlugin, then the endpoint insights plugins.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

using Obvilix.Core.Agent;
using Obvilix.Core.Common.DependencyInjection;
using Obvilix.Core.Common.Entry;
using Obvilix.EndpointInsights.Agent;
using Obvilix.EndpointInsights.Plugins.DependencyInjection;



namespace Obvilix.EndpointInsights.Agent.DependencyInjection
{
    public class ServiceRegistrar : IServiceRegistrar
    {
        public void RegisterServices(IServiceCollection serviceCollection, IConfiguration configuration)
        {            
            // Core services are added first; the configuration argument is not used here.
            serviceCollection.AddCommonCore();
            // Transient, so the host gets a new agent plugin instance each time
            // IObvilixAgentPlugin is resolved.
            serviceCollection.AddTransient<IObvilixAgentPlugin, ObvilixEndpointInsightsAgent>();
            serviceCollection.AddObvilixEndpointInsightsPlugins();
        }
    }
}
