/*
 * Starts every agent plugin registered in the service provider, one after another, and records
 * whether all of them started. The flag is cleared at the start of each call and set only after
 * the last plugin's Start returns, so a failure leaves it false.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Obvilix.Core.Agent.Services
{
    internal class PluginLoaderProvider : IPluginLoaderProvider
    {
        private bool _pluginsLoaded = false;
        private readonly ILogger<PluginLoaderProvider> _logger;
        private readonly IServiceProvider _serviceProvider;

        public PluginLoaderProvider(IServiceProvider serviceProvider, ILogger<PluginLoaderProvider> logger)
        {
            _logger = logger;
            _serviceProvider = serviceProvider;
        }

        /// <summary>
        /// Gets whether plugins are successfully loaded or not.
        /// </summary>
        public bool PluginsLoaded => _pluginsLoaded;

        /// <summary>
        /// Loads plugins discovered by dotnet core service provider.
        /// </summary>
        public Task LoadPlugins()
        {
            _pluginsLoaded = false;
            try
            {
                var plugins = _serviceProvider.GetServices<IObvilixAgentPlugin>();
                _logger.LogInformation("Start(): Attempting to start " + plugins.Count().ToString() + " plugins.");

                // Start plugins one by one.
                foreach (var item in plugins)
                {
                    // The first exception ends the loop, so plugins after the failing one are not
                    // started; the exception is logged, not rethrown.
                    item.Start();
                    _logger.LogDebug("Start(): Successfully started plugin: " + item.GetType().ToString());
                }
                _pluginsLoaded = true;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Start(): Failed to start plugin:");
            }
            // All work runs synchronously, so the returned task is always already completed, even
            // after a failure.
            return Task.CompletedTask;
        }
    }
}
