/*
 * Holds the console extension's dependency-injection settings. The server URL provider is fixed at
 * construction, while the rate-limiter options, job replenish values, version and database
 * location can be set later.
 */
using Obvilix.Core.Common.RateLimiting;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.ConsoleExtension.DependencyInjection
{
    internal class CoreConsoleExtensionOptions : ICoreConsoleExtensionOptions
    {
        public IObvilixServerUrlProvider ManagementServerUriProvider { get; }

        /// <summary>
        /// Starts as a default options instance, so it is only null if a caller assigns null.
        /// </summary>
        public BackOffRateLimiterOptions RateLimiterOptions { get; set; } = new BackOffRateLimiterOptions();

        public CoreConsoleExtensionOptions(IObvilixServerUrlProvider managementServerUriProvider)
        {
            ManagementServerUriProvider = managementServerUriProvider;
        }
        /// <summary>
        /// These are nullable, so leaving them unset is distinct from setting them to zero.
        /// </summary>
        public int? JobsPerReplenish { get; set; }
        public int? JobReplenishIntervalSeconds { get; set; }

        /// <summary>
        /// Version of the Console Extension
        /// </summary>
        public System.Version Version { get; set; }

        public string DatabasePath { get; set; }
        public string DatabaseDirectory { get; set; }
    }
}
