/*
 * Registers the agent's services on a core service collection builder for two hosts: the full
 * online agent and a WMI provider that uses offline licensing and settings. Each entry point
 * validates the options and sets up logging to its own file. It then adds the shared services
 * (enrollment database, token providers, rate-limited HTTP clients, license services) and the
 * host-specific ones. Last come a connection certificate and any service registrars found in
 * companion assemblies next to this one. Every step returns the same builder so the calls chain,
 * and registrars run last so their registrations follow the built-in ones.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Eventing.Reader;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Channels;
using System.Threading.RateLimiting;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Console;
using Microsoft.Extensions.Logging.EventLog;
using Obvilix.Analytics;
using Obvilix.Analytics.DependencyInjection;
using Obvilix.Analytics.Logging;
using Obvilix.Core.Agent.Client;
using Obvilix.Core.Agent.Client.Authentication;
using Obvilix.Core.Agent.Client.Enrollment;
using Obvilix.Core.Agent.Eventing;
using Obvilix.Core.Agent.HostedServices;
using Obvilix.Core.Agent.Models;
using Obvilix.Core.Agent.Services;
using Obvilix.Core.Agent.SignalR;
using Obvilix.Core.Common.DependencyInjection;
using Obvilix.Core.Common.Entry;
using Obvilix.Core.Common.Eventing.Extensions;
using Obvilix.Core.Common.RateLimiting;
using Obvilix.Core.Cryptography;
using Obvilix.Core.DataStructures;
using Obvilix.Core.LicenseActivation;
using Obvilix.Core.LicenseManager;
using Obvilix.Core.LicenseService;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.AzureActiveDirectory;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.DependencyInjection;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.Services;
using Obvilix.Core.Plugins.Administration.Services;
using Obvilix.Core.Plugins.Scheduler.Abstractions;
using Obvilix.PInvoke;
using Serilog;

namespace Obvilix.Core.Agent.DependencyInjection
{
    /// <summary>
    /// Static extension methods on the core builder; each one adds its registrations to
    /// builder.Services and returns the same builder, so the order of the chained calls is the
    /// order of registration.
    /// </summary>
    public static class CoreServiceCollectionBuilderExtensions
    {
        /// <summary>
        /// Entry point for the online agent: only this path adds the hosted services and the
        /// in-process eventing. The certificate step looks up or creates a certificate while
        /// services are being registered, not when they are first resolved.
        /// </summary>
        public static ICoreServiceCollectionBuilder AddObvilixAgentCoreServices(this ICoreServiceCollectionBuilder builder, ICoreServiceCollectionBuilderOptions options, IConfiguration configuration)
        {
            // Runs before any disk work, so a missing DatabasePath or DatabaseDirectory throws
            // before the log is set up or a directory is created.
            ValidateOptions(options);

            // Resolves under the common application data folder, for example C:\ProgramData on a
            // default Windows install.
            var logPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                @"Obvilix Software\Logs\ObvilixAgent.log"
            );

            // Logging comes first so the static Serilog logger exists for the Log calls made by
            // the later certificate and registrar steps.
            builder
                .AddLogging(configuration, logPath)
                .AddCommonObvilixAgentCoreServices(options, configuration)
                .AddAnalytics("00000000-0000-0000-0000-000000000000") // the id is not in the repository (was "<agent-analytics-application-id>"); AnalyticsClient needs a Guid
                .AddOnlineObvilixAgentCoreServices(options, configuration)
                .AddHostedServices()
                .AddEventing()
                .WithDefaultCertificate(configuration)
                .WithServiceRegistrars(configuration);

            return builder;
        }

        /// <summary>
        /// Entry point for the WMI provider: the same shared services, but offline settings and
        /// licensing, with no hosted services and no eventing, and a log file apart from the
        /// agent's.
        /// </summary>
        public static ICoreServiceCollectionBuilder AddWmiProviderCoreServices(this ICoreServiceCollectionBuilder builder, ICoreServiceCollectionBuilderOptions options, IConfiguration configuration)
        {
            ValidateOptions(options);

            var logPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                @"Obvilix Software\Logs\ObvilixAgent.WmiProvider.log"
            );

            builder
                .AddLogging(configuration, logPath)
                .AddCommonObvilixAgentCoreServices(options, configuration)
                .AddAnalytics("00000000-0000-0000-0000-000000000000") // the id is not in the repository (was "<wmi-provider-analytics-application-id>"); AnalyticsClient needs a Guid
                .AddOfflineObvilixAgentCoreServices(options, configuration)
                .WithDefaultCertificate(configuration)
                .WithServiceRegistrars(configuration);

            return builder;
        }

        /// <summary>
        /// ConfigureStaticLogger returns the minimum level, which is then applied to the Microsoft
        /// logging pipeline so both pipelines filter at the same level.
        /// </summary>
        public static ICoreServiceCollectionBuilder AddLogging(this ICoreServiceCollectionBuilder builder, IConfiguration configuration, string logPath)
        {
            var logLevel = SerilogConfigurer.ConfigureStaticLogger(configuration, logPath);
            builder.Services.AddLogging(configure =>
            {
                configure
                    .AddSimpleConsole(x => x.IncludeScopes = true)
                    .AddSerilog()
                    .AddAnalyticsLogger()
                    .SetMinimumLevel((LogLevel)logLevel); // LogEventLevel and LogLevel share their numbering

                // Any exception from adding the event log provider is written as a warning through
                // the static logger, and the console, Serilog and analytics providers stay
                // configured.
                try
                {
                    configure.AddEventLog(config => config.SourceName = "Obvilix Agent");
                }
                catch (Exception e)
                {
                    Log.Warning(e, "Exception thrown trying to configure event log, using default log configuration: ");
                }
            });

            return builder;
        }

        public static ICoreServiceCollectionBuilder AddCommonObvilixAgentCoreServices(this ICoreServiceCollectionBuilder builder, ICoreServiceCollectionBuilderOptions options, IConfiguration configuration)
        {
            // Registers the shared infrastructure first so the registrations below can rely on it.
            builder.Services.AddCommonCore();

            // The instance is registered under IConfiguration, the parameter's declared type, so
            // consumers resolve it by that interface.
            builder.Services.AddSingleton(configuration);

            // The context gets the default scoped lifetime; nothing opens the database here, so
            // the file is touched only when a context is first used.
            builder.Services.AddDbContext<EnrollmentDbContext>(dbOptions => dbOptions.UseSqlite("Data Source=" + options.DatabasePath));

            builder.Services.AddScoped<IDbMigrator, DbMigrator>();
            builder.Services.AddScoped<IDatabaseMigrationProvider, DatabaseMigrationProvider>();

            // The cache is a singleton while the provider below is transient, so whatever the
            // cache holds is shared by every provider instance.
            builder.Services.AddSingleton<IObvilixAgentAccessTokenProviderCache, ObvilixAgentAccessTokenProviderCache>();
            builder.Services.AddTransient<IAccessTokenProvider, ObvilixAgentAccessTokenProvider>();
            builder.Services.AddSingleton<IAzureTokenCredentialProvider, NotImplementedAzureTokenCredentialProvider>();

            // Singleton cache with a scoped provider: each scope gets a new provider, but they all
            // share one cache.
            builder.Services.AddSingleton<IEnrollmentCache, EnrollmentCache>();
            builder.Services.AddScoped<IEnrollmentProvider, EnrollmentProvider>();

            builder.Services.AddScoped<IObvilixServerUrlProvider, ObvilixServerUrlProvider>();

            // The HTTP clients resolve the delegating handlers only when a client pipeline is
            // built, so both sets of registrations just need to exist before the first client is
            // created.
            builder
                .AddDelegatingHandlers(configuration)
                .AddHttpClients(configuration)
                .AddLicenseServices()
                .AddManifestValidators();

            // Runs at registration time, so the directory exists before any context resolved later
            // opens its database.
            if (!Directory.Exists(options.DatabaseDirectory))
            {
                Directory.CreateDirectory(options.DatabaseDirectory);
            }

            return builder;
        }

        /// <summary>
        /// Offline variant used by the WMI provider: settings come from the administration plugin's
        /// SettingProvider, and licensing from OfflineLicenseProvider.
        /// </summary>
        public static ICoreServiceCollectionBuilder AddOfflineObvilixAgentCoreServices(this ICoreServiceCollectionBuilder builder, ICoreServiceCollectionBuilderOptions options, IConfiguration configuration)
        {
            builder.Services.AddTransient<IAnalyticsSettings, Obvilix.Core.Plugins.Administration.Services.SettingProvider>();

            // Defaults point the plugins at the same SQLite file as the enrollment context,
            // without impersonation.
            var obvilixPluginOptions = new ObvilixPluginOptions
            {
                SqliteDbConnectionString = $"Data Source = {options.DatabasePath}",
                UseImpersonation = false
            };

            // Keys in the Scheduler section that match property names replace these defaults; if
            // the section is absent, the defaults stand.
            configuration.Bind("Scheduler", obvilixPluginOptions);

            builder.Services.AddScoped<IBuilderActionProvider, OfflineBuilderActionProvider>();
            builder.Services.AddScoped<Obvilix.Core.Plugins.Administration.Services.ISettingCache, Obvilix.Core.Plugins.Administration.Services.SettingCache>();

            // The three type arguments choose the settings, licence and service connection
            // providers that the base plugins are wired to.
            builder.Services.AddObvilixBasePlugins<Obvilix.Core.Plugins.Administration.Services.SettingProvider, OfflineLicenseProvider, ServiceConnectionProvider>(
                obvilixPluginOptions
            );
            builder.Services.AddCorePlugins();

            return builder;
        }

        /// <summary>
        /// Shared by the offline and online paths, so both hosts get the same plugin set. The
        /// builder action service and runner are plain scoped registrations rather than plugins.
        /// </summary>
        private static void AddCorePlugins(this IServiceCollection services)
        {
            services.AddPlugin<Obvilix.Core.Plugins.Registry.Abstractions.IRegistryPlugin, Obvilix.Core.Plugins.Registry.RegistryPlugin>();
            services.AddPlugin<Obvilix.Core.Plugins.PowerShell.Abstractions.IPowerShellPlugin, Obvilix.Core.Plugins.PowerShellPlugin.PowerShellPlugin>();
            services.AddPlugin<IBuilderActionPlugin, BuilderActionPlugin>();
            services.AddScoped<IBuilderActionService, BuilderActionService>();
            services.AddScoped<IBuilderActionRunner, BuilderActionRunner>();
            services.AddPlugin<Obvilix.Core.Plugins.Administration.Abstractions.IAdministrationPlugin, Obvilix.Core.Plugins.Administration.AdministrationPlugin>();
            services.AddPlugin<Obvilix.Core.Plugins.ActiveDirectory.Abstractions.IActiveDirectoryPlugin, Obvilix.Core.Plugins.ActiveDirectory.ActiveDirectoryPlugin>();
            services.AddPlugin<Obvilix.Core.Plugins.AzureActiveDirectory.Abstractions.IAzureActiveDirectoryPlugin, AzureActiveDirectoryPlugin>();
            services.AddPlugin<Obvilix.Core.Plugins.MBAM.Abstractions.IMbamPlugin, Obvilix.Core.Plugins.MBAM.MbamPlugin>();
            services.AddPlugin<Obvilix.Core.Plugins.ConfigMgrServer.Abstractions.IConfigMgrServerPlugin, Obvilix.Core.Plugins.ConfigMgrServer.ConfigMgrServerPlugin>();
            services.AddPlugin<Obvilix.Core.Plugins.ConfigMgrClient.Abstractions.IConfigMgrClientPlugin, Obvilix.Core.Plugins.ConfigMgrClient.ConfigMgrClientPlugin>();
        }

        /// <summary>
        /// Online variant: same Scheduler binding as the offline path, but settings, licences and
        /// builder actions come from the agent's own services, plus the SignalR client and the
        /// agent itself.
        /// </summary>
        public static ICoreServiceCollectionBuilder AddOnlineObvilixAgentCoreServices(this ICoreServiceCollectionBuilder builder, ICoreServiceCollectionBuilderOptions options, IConfiguration configuration)
        {
            var obvilixPluginOptions = new ObvilixPluginOptions
            {
                SqliteDbConnectionString = $"Data Source = {options.DatabasePath}",
                UseImpersonation = false
            };

            configuration.Bind("Scheduler", obvilixPluginOptions);

            // Registered by concrete type only, so consumers must ask for the class itself, not an
            // interface.
            builder.Services.AddSingleton<Obvilix.Core.Agent.Services.SettingCache>();
            builder.Services.AddTransient<IAnalyticsSettings, Obvilix.Core.Agent.Services.SettingProvider>();

            builder.Services.AddScoped<IAgentGatewayCoreClient, AgentGatewayCoreClient>();
            // Each interface has its own transient registration, so resolving
            // IAgentLicenseProvider and ILicenseProvider gives two separate LicenseProvider
            // instances.
            builder.Services.AddTransient<IAgentLicenseProvider, LicenseProvider>();
            builder.Services.AddTransient<Obvilix.Core.Licensing.DataStructures.ILicenseProvider, LicenseProvider>();
            builder.Services.AddObvilixBasePlugins<Obvilix.Core.Agent.Services.SettingProvider, LicenseProvider, ServiceConnectionProvider>(obvilixPluginOptions);
            builder.Services.AddCorePlugins();
            builder.Services.AddScoped<IBuilderActionProvider, BuilderActionProvider>();

            // Singleton, so one SignalR client serves the whole container.
            builder.Services.AddSingleton<ISignalRClient, SignalRClient>();
            builder.Services.AddTransient<IObvilixCoreAgent, ObvilixCoreAgent>();

            return builder;
        }

        public static ICoreServiceCollectionBuilder AddAnalytics(this ICoreServiceCollectionBuilder builder, string applicationId)
        {
            AnalyticsClient.Configure(applicationId, Assembly.GetExecutingAssembly().GetName().Version.ToString(), "https://analytics.example");
            builder.Services.AddSingleton(AnalyticsClient.Current);
            // Consumers asking for IAnalyticsClient get a new SettingsBasedAnalyticsClient each
            // time, not the static instance.
            builder.Services.AddTransient<IAnalyticsClient, SettingsBasedAnalyticsClient>();
            return builder;
        }

        /// <summary>
        /// Sets up two separate back-off limiters: a general one tuned from configuration, and a
        /// fixed, stricter one for licence activation.
        /// </summary>
        public static ICoreServiceCollectionBuilder AddDelegatingHandlers(this ICoreServiceCollectionBuilder builder, IConfiguration configuration)
        {
            var options = new BackOffRateLimiterOptions();
            configuration.Bind("BackOffRateLimiter", options);
            // A PermitLimit of 0 (no section, or an explicit 0) replaces the whole bound object,
            // so a section with only QueueLimit: 10 still ends with the defaults below and
            // QueueLimit 5.
            if (options.PermitLimit == 0)
            {
                // Six replenishment periods rising from 1 s to 3600 s, with random offset enabled.
                options = new BackOffRateLimiterOptions
                {
                    PermitLimit = 5,
                    QueueLimit = 5,
                    ReplenishmentPeriods = new[]
                    {
                        TimeSpan.FromSeconds(1),
                        TimeSpan.FromSeconds(5),
                        TimeSpan.FromSeconds(20),
                        TimeSpan.FromSeconds(60),
                        TimeSpan.FromSeconds(360),
                        TimeSpan.FromSeconds(3600)
                    },
                    PermitsPerPeriod = 5,
                    AutoReplenishment = true,
                    FailedResponsesBeforeBackoff = 5,
                    AddRandomOffset = true,
                    RandomOffset = .5
                };
            }

            // One limiter per container, so any state it keeps is shared by everything that
            // resolves it.
            builder.Services.AddSingleton(options);
            builder.Services.AddSingleton<BackOffRateLimiter>();

            // Never read from configuration. Its distinct generic type keeps it from clashing with
            // the general options registered above.
            var licenseActivationClientOptions = new BackOffRateLimiterOptions<ActivationClient>
            {
                PermitLimit = 1,
                QueueLimit = 0,
                ReplenishmentPeriods = new[]
                {
                    TimeSpan.FromMinutes(1),
                    TimeSpan.FromHours(24)
                },
                PermitsPerPeriod = 1,
                AutoReplenishment = true,
                FailedResponsesBeforeBackoff = 1,
                RandomOffset = .1,
                AddRandomOffset = true
            };
            builder.Services.AddSingleton(licenseActivationClientOptions);
            builder.Services.AddSingleton<BackOffRateLimiter<ActivationClient>>();

            // Transient, so each handler pipeline built by the client factory gets its own
            // instances; a DelegatingHandler already placed in one pipeline cannot be reused in
            // another.
            builder.Services.AddTransient<AgentRateLimitedDelegatingHandler>();
            builder.Services.AddTransient<AgentDelegatingHandler>();

            return builder;
        }

        /// <summary>
        /// Base URLs are read from configuration keys named by ObvilixAgentRegistry. A missing or
        /// empty value leaves BaseAddress null, so requests then need absolute URIs. A non-empty
        /// relative or malformed value throws UriFormatException while services are being
        /// registered.
        /// </summary>
        public static ICoreServiceCollectionBuilder AddHttpClients(this ICoreServiceCollectionBuilder builder, IConfiguration configuration)
        {
            var agentGatewayUrl = configuration[ObvilixAgentRegistry.GetAgentGatewayValue()];
            var managementServer = configuration[ObvilixAgentRegistry.GetValue()];

            Uri managementServerUri = null;
            if(!string.IsNullOrEmpty(managementServer))
            {
                managementServerUri = new Uri(managementServer);
            }

            // The enrollment client authenticates with the process's default credentials, and its
            // requests pass through the rate-limited handler.
            builder.Services.AddHttpClient<RmsEnrollmentClient>(c =>
            {
                c.BaseAddress = managementServerUri;
            })
                
                .ConfigureHttpMessageHandlerBuilder(s =>
            {
                // This callback runs each time the factory builds a pipeline, so every pipeline
                // gets a new HttpClientHandler.
                s.PrimaryHandler = new HttpClientHandler
                {
                    UseDefaultCredentials = true
                };

                s.AdditionalHandlers.Add(s.Services.GetRequiredService<AgentRateLimitedDelegatingHandler>());
            });


            Uri agentGatewayUri = null;

            if(!string.IsNullOrEmpty(agentGatewayUrl))
            {
                agentGatewayUri = new Uri(agentGatewayUrl);
            }

            // AgentDelegatingHandler is the innermost handler here, so requests pass through the
            // rate-limited handler before they reach it.
            builder.Services.AddHttpClient<AgentGatewayClient>(c => { c.BaseAddress = agentGatewayUri; }).ConfigureHttpMessageHandlerBuilder(t =>
            {
                t.PrimaryHandler = t.Services.GetRequiredService<AgentDelegatingHandler>();
                t.AdditionalHandlers.Add(t.Services.GetRequiredService<AgentRateLimitedDelegatingHandler>());
            });

            // Same base address and handler chain as AgentGatewayClient; only the typed client
            // differs.
            builder.Services.AddHttpClient<AgentGatewayAuthenticatedHttpClient>( c =>
            {
                c.BaseAddress = agentGatewayUri;
            }).ConfigureHttpMessageHandlerBuilder(x =>
            {
                x.PrimaryHandler = x.Services.GetRequiredService<AgentDelegatingHandler>();
                x.AdditionalHandlers.Add(x.Services.GetRequiredService<AgentRateLimitedDelegatingHandler>());
            });

            return builder;
        }

        public static ICoreServiceCollectionBuilder AddLicenseServices(this ICoreServiceCollectionBuilder builder)
        {
            builder.Services.AddScoped<Obvilix.Core.LicenseManager.ILicenseProvider, ProgramDataLicenseFileProvider>();
            // The factory passes in the activation-specific limiter, so the licence manager shares
            // the strict one-permit limiter and not the general one.
            builder.Services.AddScoped<ILicenseManager>(s =>
            {
                var provider = s.GetRequiredService<Obvilix.Core.LicenseManager.ILicenseProvider>();
                var logger = s.GetRequiredService<ILogger<ILicenseManager>>();
                var rateLimiter = s.GetRequiredService<BackOffRateLimiter<ActivationClient>>();
                return new Obvilix.Core.LicenseManager.LicenseManager(provider, logger, rateLimiter);
            });
            // The licence cache is one instance per container, while the service and provider are
            // recreated per resolution or per scope.
            builder.Services.AddSingleton<ILicenseCache, LicenseCache>();
            builder.Services.AddTransient<ILicenseService, Obvilix.Core.LicenseService.LicenseService>();
            
            return builder;
        }

        public static ICoreServiceCollectionBuilder AddManifestValidators(this ICoreServiceCollectionBuilder builder)
        {
            builder.Services.AddTransient<IManifestValidator<ObvilixAction>, ManifestValidator<ObvilixAction>>();
            builder.Services.AddTransient<IManifestValidator<HubInputParameter>, ManifestValidator<HubInputParameter>>();
            return builder;
        }

        /// <summary>
        /// The generic host starts hosted services in registration order, so the enrollment service
        /// is started before the licence download service.
        /// </summary>
        public static ICoreServiceCollectionBuilder AddHostedServices(this ICoreServiceCollectionBuilder builder)
        {
            builder.Services.AddHostedService<EnrollmentHostedService>();
            builder.Services.AddHostedService<LicenseDownloadHostedService>();
            return builder;
        }

        public static ICoreServiceCollectionBuilder AddEventing(this ICoreServiceCollectionBuilder builder)
        {
            // Singletons: their "done" flags must outlive the scope each licence event is handled in.
            builder.Services.AddSingleton<ISetupAgentUserProvider, SetupAgentUserProvider>();
            builder.Services.AddSingleton<IPluginLoaderProvider, PluginLoaderProvider>();
            // Events are published over an in-process transport. Each hosted subscriber is keyed
            // by its event's TypeId, and the resolver maps incoming events to their types.
            builder
                .Services
                .AddEventPublisher()
                .AddInProcessTransport()
                .RegisterEventTypeResolver<ObvilixCoreAgentEventResolver>()
                .RegisterHostedSubscriber<LicenseUpdatedEvent, LicenseUpdatedEventSubscriber>(LicenseUpdatedEvent.TypeId)
                .RegisterHostedSubscriber<AgentEnrolledEvent, AgentEnrolledEventSubscriber>(AgentEnrolledEvent.TypeId)
                ;
            return builder;
        }

        /// <summary>
        /// Looks up, or if needed creates, the certificate in the current user's store during
        /// registration.
        /// </summary>
        public static ICoreServiceCollectionBuilder WithDefaultCertificate(this ICoreServiceCollectionBuilder builder, IConfiguration configuration)
        {
            return WithCertificate(builder, configuration, GetObvilixAgentCertificate());
        }

        /// <summary>
        /// Captures the connection settings once in a single options instance: the two server URLs
        /// from configuration, the given certificate, and the WebSockets flag.
        /// </summary>
        public static ICoreServiceCollectionBuilder WithCertificate(this ICoreServiceCollectionBuilder builder, IConfiguration configuration, X509Certificate2 certificate)
        {
            if (certificate == null)
            {
                throw new ArgumentNullException(nameof(certificate));
            }

            var agentGatewayUrl = configuration[ObvilixAgentRegistry.GetAgentGatewayValue()];
            var managementServer = configuration[ObvilixAgentRegistry.GetValue()];
            var forceWebSockets = true;
            // WebSockets stay forced unless the value is "false" in any casing or exactly "0":
            // "FALSE" turns them off, while "no", "0 " or a missing value leave them on.
            if (!string.IsNullOrWhiteSpace(configuration["ForceWebSockets"]))
            {
                if (configuration["ForceWebSockets"].ToLower() == "false" || configuration["ForceWebSockets"] == "0")
                {
                    forceWebSockets = false;
                }
            }

            builder.Services.AddSingleton(new AgentConnectionOptions
            {
                ManagementServerUri = managementServer,
                AgentEnrollmentCertificate = certificate,
                AgentGatewayUri = agentGatewayUrl,
                ForceWebSockets = forceWebSockets
            });

            return builder;
        }

        /// <summary>
        /// Looks in the folder holding this assembly for companion assemblies and lets their
        /// registrars add services; this runs last, after all the built-in registrations.
        /// </summary>
        public static ICoreServiceCollectionBuilder WithServiceRegistrars(this ICoreServiceCollectionBuilder builder, IConfiguration configuration)
        {
            Log.Debug("LoadAllServiceRegistrars() - Start");

            // CodeBase is a file URI; the path is unescaped before use, so %20 in a folder name
            // becomes a space.
            var location = Assembly.GetExecutingAssembly().CodeBase;
            var uri = new UriBuilder(location).Path;
            var path = Path.GetDirectoryName(Uri.UnescapeDataString(uri));

            // If no folder can be worked out, no registrars are loaded and the built-in
            // registrations stand alone.
            if (!string.IsNullOrWhiteSpace(path))
            {
                Log.Debug("LoadAllServiceRegistrars() - Finding assemblies in path {path}", path);
                // Only files named like Obvilix.<name>.Agent.dll are loaded. GetFiles gives no
                // order guarantee, so when two registrars register the same service, which one
                // wins is not fixed.
                foreach (var file in Directory.GetFiles(path, "Obvilix.*.Agent.dll"))
                {
                    LoadServiceRegistrarsFromFile(file, builder.Services, configuration);
                }
            }

            Log.Debug("LoadAllServiceRegistrars() - Complete");

            return builder;
        }

        /// <summary>
        /// Throws ArgumentNullException for null options, and ArgumentException naming the property
        /// when DatabasePath or DatabaseDirectory is null, empty or whitespace.
        /// </summary>
        private static void ValidateOptions(ICoreServiceCollectionBuilderOptions options)
        {
            if (options == null)
            {
                throw new ArgumentNullException(nameof(options));
            }

            if (string.IsNullOrWhiteSpace(options.DatabasePath))
            {
                throw new ArgumentException($"{nameof(options.DatabasePath)} is required.", nameof(options));
            }

            if (string.IsNullOrWhiteSpace(options.DatabaseDirectory))
            {
                throw new ArgumentException($"{nameof(options.DatabaseDirectory)} is required.", nameof(options));
            }
        }

        /// <summary>
        /// Finds a certificate by friendly name in the current user's personal store. If there is
        /// none, it generates one for the machine name with a random 20-character alphanumeric
        /// password and adds it to the store.
        /// </summary>
        private static X509Certificate2 GetObvilixAgentCertificate()
        {
            var friendlyName = "Obvilix Agent Certificate";
            X509Certificate2 foundCert = null;

            using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadOnly);

                // The loop does not stop at the first hit, so when several certificates share the
                // friendly name, the last one enumerated is returned.
                foreach (var cert in store.Certificates)
                {
                    if (cert?.FriendlyName == friendlyName)
                    {
                        foundCert = cert;
                    }
                }

                if (foundCert == null)
                {
                    var password = RandomStringGenerator.RandomAlphaNumericString(20);
                    foundCert = Certificates.GenerateCertificate(Environment.MachineName, password);
                    try
                    {
                        foundCert.FriendlyName = friendlyName;
                    }
                    catch (PlatformNotSupportedException)
                    {
                        // Mono keeps no friendly names (nor private keys) in its store: this start uses the new
                        // certificate, and the next one makes another.
                    }
                    // The store was opened read-only for the search; it is reopened for writing
                    // before the new certificate is added.
                    store.Open(OpenFlags.ReadWrite);
                    store.Add(foundCert);
                }

                store.Close();
            }

            return foundCert;
        }
        /// <summary>
        /// Loads one assembly and runs every concrete IServiceRegistrar in it that has a public
        /// parameterless constructor; types without one are skipped without a log entry.
        /// </summary>
        private static void LoadServiceRegistrarsFromFile(string fileName, IServiceCollection serviceCollection, IConfiguration configuration)
        {
            // The doubled braces leave a template placeholder, so the message is
            // "LoadServiceRegistrarsFromFile() - Loading assembly {fileName}" with fileName passed
            // as a property.
            Log.Debug($"{nameof(LoadServiceRegistrarsFromFile)}() - Loading assembly {{fileName}}", fileName);

            try
            {
                // Covers a file removed between the directory listing and the load.
                if (!File.Exists(fileName))
                {
                    return;
                }

                var assembly = Assembly.LoadFrom(fileName);

                foreach (var type in assembly.GetTypes())
                {
                    try
                    {
                        // Interfaces deriving from IServiceRegistrar count as abstract, so only
                        // classes pass this test.
                        if (typeof(IServiceRegistrar).IsAssignableFrom(type) && !type.IsAbstract)
                        {
                            Log.Debug($"{nameof(LoadServiceRegistrarsFromFile)}() - Found {nameof(IServiceRegistrar)} {{type}} in {{fileName}}", type, fileName);
                            if (type.GetConstructor(Type.EmptyTypes)?.Invoke(Array.Empty<object>()) is IServiceRegistrar factory)
                            {
                                factory.RegisterServices(serviceCollection, configuration);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // A failing type is logged at debug level and the remaining types in the
                        // assembly are still tried.
                        Log.Debug(e, nameof(LoadServiceRegistrarsFromFile) + "()");
                    }
                }
            }
            catch (Exception e)
            {
                // A failure to load the assembly or list its types skips the whole file, logged
                // only at debug level.
                Log.Debug(e, nameof(LoadServiceRegistrarsFromFile) + "()");
            }
        }
    }
}
