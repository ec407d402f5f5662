using System;
using System.IO;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Obvilix.Core.Agent.DependencyInjection
{
    /// <summary>
    /// Entry points on IServiceCollection: the agent service (AddObvilixAgentCore), the WMI provider's in-process core
    /// (AddOfflineObvilixAgentCore) and the bare builder.
    /// </summary>
    public static class ObvilixAgentCoreServiceCollectionExtensions
    {
        public static ICoreServiceCollectionBuilder AddCoreServiceCollectionBuilder(this IServiceCollection services)
        {
            return new CoreServiceCollectionBuilder(services);
        }

        public static IServiceCollection AddObvilixAgentCore(this IServiceCollection services, IConfiguration configuration)
        {
            services.AddCoreServiceCollectionBuilder().AddObvilixAgentCoreServices(GetDefaultOptions(), configuration);
            return services;
        }

        /// <summary>
        /// For a host without configuration of its own: reads the agent's registry key, as the service does.
        /// </summary>
        public static IServiceCollection AddOfflineObvilixAgentCore(this IServiceCollection services)
        {
            var key = Environment.Is64BitOperatingSystem ? ObvilixAgentRegistry.FullKey : ObvilixAgentRegistry.GetKey();
            var configuration = new ConfigurationBuilder()
                                .AddWindowsRegistry(key, ObvilixAgentRegistry.GetHive(), true)
                                .Build();

            services.AddCoreServiceCollectionBuilder().AddWmiProviderCoreServices(GetDefaultOptions(), configuration);
            return services;
        }

        /// <summary>
        /// The agent's SQLite database: ProgramData\Obvilix Software\Obvilix Agent\ObvilixAgent.sqlite.
        /// </summary>
        private static ICoreServiceCollectionBuilderOptions GetDefaultOptions()
        {
            var directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obvilix Software", "Obvilix Agent");
            return new CoreServiceCollectionBuilderOptions
            {
                DatabaseDirectory = directory,
                DatabasePath = Path.Combine(directory, "ObvilixAgent.sqlite")
            };
        }
    }
}
