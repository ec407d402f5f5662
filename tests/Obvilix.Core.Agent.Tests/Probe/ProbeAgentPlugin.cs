using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Agent;
using Obvilix.Core.Common.Entry;

namespace Obvilix.Probe.Agent
{
    /// <summary>
    /// Registered by the agent's registrar scan; counts its starts in the AppDomain ("ProbeAgentPlugin.Starts").
    /// </summary>
    public class ProbeAgentPlugin : IObvilixAgentPlugin
    {
        public Task Start()
        {
            var starts = AppDomain.CurrentDomain.GetData("ProbeAgentPlugin.Starts") as int? ?? 0;
            AppDomain.CurrentDomain.SetData("ProbeAgentPlugin.Starts", starts + 1);
            return Task.CompletedTask;
        }
    }

    public class ServiceRegistrar : IServiceRegistrar
    {
        public void RegisterServices(IServiceCollection serviceCollection, IConfiguration configuration)
        {
            serviceCollection.AddSingleton<IObvilixAgentPlugin, ProbeAgentPlugin>();
        }
    }
}
