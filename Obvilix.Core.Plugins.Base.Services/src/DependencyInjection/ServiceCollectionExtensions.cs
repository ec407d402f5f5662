using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Common.Entry;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Abstractions.RegistryInterfaces;
using Obvilix.Core.Plugins.Base.Data;
using Obvilix.Core.Plugins.Base.Services;
using Obvilix.Core.Plugins.Base.Services.Actions;
using Obvilix.Core.Plugins.Base.Services.RegistryImplementations;
using Obvilix.Core.Plugins.Base.Services.Scheduler;
using Obvilix.Core.Plugins.Base.Services.Scheduler.Async;
using Obvilix.Core.Plugins.Base.Services.Scheduler.Impersonation;
using Obvilix.Core.Plugins.Base.Services.ServiceConnections;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.Core.Plugins.Base.Services.WmiImplementations;
using Obvilix.Core.Plugins.Scheduler;
using Obvilix.Core.Plugins.Scheduler.Abstractions;

namespace Obvilix.Core.Plugins.Base.DependencyInjection
{
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Registers the plugin framework: the action runner and service, the scheduler, the CIM and
        /// registry session providers, the settings database (migrated and filled with the global and
        /// plugin setting defaults at start) and the host's setting, license and service connection
        /// providers. The event publisher comes from the host (AddCommonCore).
        /// </summary>
        public static IServiceCollection AddObvilixBasePlugins<TSettings, TLicense, TConnections>(this IServiceCollection services, ObvilixPluginOptions options)
            where TSettings : class, IReadOnlyPluginSettingProvider
            where TLicense : class, ILicenseProvider
            where TConnections : class, IServiceConnectionProvider
        {
            services.AddDbContext<AdministrationContext>(o => o.UseSqlite(options.SqliteDbConnectionString));
            services.AddScoped<IDbMigrator, DbMigrator>();
            services.AddHostedService<PopulateSettingsHostedService>();

            services.AddScoped<IReadOnlyPluginSettingProvider, TSettings>();
            services.AddTransient<ILicenseProvider, TLicense>();
            services.AddScoped<IServiceConnectionProvider, TConnections>();

            services.AddSingleton<IObvilixCimSessionProvider, CimSessionProvider>();
            services.AddScoped<IRegistrySessionProvider, RegistrySessionProvider>();

            services.AddSingleton(new SchedulerConfiguration
            {
                JobsPerReplenish = options.JobsPerReplenish,
                JobReplenishIntervalSeconds = options.JobReplenishIntervalSeconds
            });

            if (options.UseImpersonation)
            {
                services.AddSingleton<ISchedulerInternal, ImpersonationSchedulerInternal>();
            }
            else
            {
                services.AddSingleton<ISchedulerInternal, AsyncSchedulerInternal>();
            }

            services.AddSingleton<ISchedulerPlugin, SchedulerPlugin>();
            services.AddSingleton<IObvilixActionService, ObvilixActionService>();
            services.AddSingleton<IObvilixActionRunner, ObvilixActionRunner>();
            services.AddScoped<IComputerPrerequisiteChecker, ComputerPrerequisiteChecker>();

            return services;
        }

        /// <summary>
        /// Registers a server plugin: its implementation and the <see cref="IObvilixServerPlugin"/> that
        /// describes and runs the actions of <typeparamref name="TInterface"/>.
        /// </summary>
        public static IServiceCollection AddPlugin<TInterface, TImpl>(this IServiceCollection services)
            where TInterface : class, IObvilixServerPluginInterface
            where TImpl : class, TInterface
        {
            services.AddScoped<TInterface, TImpl>();
            services.AddScoped<PluginBase<TInterface>>();
            services.AddScoped<IObvilixServerPlugin>(provider => provider.GetRequiredService<PluginBase<TInterface>>());
            // lets the runner build only the plugins of the name it is asked for
            services.AddSingleton(new RegisteredPlugin(
                ((PluginAttribute)Attribute.GetCustomAttribute(typeof(TInterface), typeof(PluginAttribute)))?.Name,
                typeof(PluginBase<TInterface>)));

            return services;
        }
    }

    internal class RegisteredPlugin
    {
        public RegisteredPlugin(string name, Type pluginType)
        {
            Name = name;
            PluginType = pluginType;
        }

        public string Name { get; }

        public Type PluginType { get; }
    }
}
