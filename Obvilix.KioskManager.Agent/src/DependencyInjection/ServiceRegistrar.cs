/*
 * Registers the agent's services with the container: the kiosk manager plugins first, then
 * agent-side implementations of the two profile provider interfaces.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Common.Entry;
using Obvilix.KioskManager.Agent.Services;
using Obvilix.KioskManager.Plugins.DependencyInjection;
using Obvilix.KioskManager.Plugins.KioskManager;
using Obvilix.KioskManager.Plugins.UnifiedWriteFilter;

namespace Obvilix.KioskManager.Agent.DependencyInjection
{
    public class ServiceRegistrar : IServiceRegistrar
    {
        public void RegisterServices(IServiceCollection serviceCollection, IConfiguration configuration)
        {
            serviceCollection.AddKioskManagerPlugins();
            // Scoped lifetime means code resolved within one scope shares a single provider and
            // its injected client.
            serviceCollection.AddScoped<IKioskManagerProfileProvider, KioskManagerProfileProvider>();
            serviceCollection.AddScoped<IUwfProfileProvider, UwfProfileProvider>();
        }
    }
}
