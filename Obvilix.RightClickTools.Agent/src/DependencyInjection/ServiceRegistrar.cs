using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Agent;
using Obvilix.Core.Common.Entry;
using Obvilix.RightClickTools.Plugins.DependencyInjection;

namespace Obvilix.RightClickTools.Agent.DependencyInjection;

public class ServiceRegistrar: IServiceRegistrar
{
    public void RegisterServices(IServiceCollection serviceCollection, IConfiguration configuration)
    {
        // Registered as a singleton, so the host resolves one shared agent instance for every
        // IObvilixAgentPlugin request.
        serviceCollection.AddSingleton<IObvilixAgentPlugin, ObvilixRightClickToolsAgent>();
        // Adds the related plug-ins alongside this agent.
        serviceCollection.AddObvilixRightClickToolsAgentPlugins();
    }
}
