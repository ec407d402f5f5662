/*
 * Registers every service, plugin, view, view model and console node of the console extension in a
 * dependency injection container, and sets up Serilog file logging along the way.
 * AddConsoleExtensionCore checks its options first, then fixes the minimum log level, either from
 * a registry value or from the lowest level the static Serilog logger enables. It then chooses
 * between self-hosted and server-connected implementations depending on whether the management
 * server URI is blank. The other methods are helpers for node and menu builders, plugins, menu
 * launchers and configuration pages. AddWithCoreOptions builds the options object and its version
 * before handing both to a caller-supplied callback.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Windows;

using CommunityToolkit.Diagnostics;

using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.EventLog;
using Microsoft.Extensions.Options;
using Microsoft.Win32;

using Obvilix.Analytics;
using Obvilix.Analytics.Logging;
using Obvilix.Core.Common;
using Obvilix.Core.Common.DependencyInjection;
using Obvilix.Core.Common.Entry;
using Obvilix.Core.Common.RateLimiting;
using Obvilix.Core.Common.SignalR;
using Obvilix.Core.ConsoleExtension.BrowserJson;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Data;
using Obvilix.Core.ConsoleExtension.Entry;
using Obvilix.Core.ConsoleExtension.HostedServices;
using Obvilix.Core.ConsoleExtension.Menu;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Core.ConsoleExtension.Node;
using Obvilix.Core.ConsoleExtension.Node.TestNode;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Plugin.About;
using Obvilix.Core.ConsoleExtension.Plugin.Configure;
using Obvilix.Core.ConsoleExtension.Plugin.DeploymentLauncher;
using Obvilix.Core.ConsoleExtension.Plugin.DeviceGroupLauncher;
using Obvilix.Core.ConsoleExtension.Plugin.FirstRun;
using Obvilix.Core.ConsoleExtension.Plugin.SoftwareUpdateDeploymentLauncher;
using Obvilix.Core.ConsoleExtension.Plugin.SoftwareUpdateGroupLauncher;
using Obvilix.Core.ConsoleExtension.Plugin.SoftwareUpdateLauncher;
using Obvilix.Core.ConsoleExtension.Plugin.TaskScheduler;
using Obvilix.Core.ConsoleExtension.Plugin.Testing;
using Obvilix.Core.ConsoleExtension.Plugin.Testing.TabbedViewTest;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Services.Builder;
using Obvilix.Core.ConsoleExtension.Services.Licensing;
using Obvilix.Core.ConsoleExtension.Services.ServiceConnections;
using Obvilix.Core.ConsoleExtension.Services.Settings;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.ConsoleExtension.Shared.UI.ProgressNotification;
using Obvilix.Core.ConsoleExtension.Shared.UI.ObvilixMessageBox;
using Obvilix.Core.ConsoleExtension.Shared.UI.StateLauncher;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Core.ConsoleExtension.XML;
using Obvilix.Core.LicenseManager;
using Obvilix.Core.Plugins.AzureActiveDirectory;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.DependencyInjection;
using Obvilix.Core.Plugins.Base.Services;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;

using Serilog;
using Serilog.Events;
using Serilog.Templates;

namespace Obvilix.Core.ConsoleExtension.DependencyInjection;

/// <summary>
/// Holds extension methods on IServiceCollection. Their warnings go to the static Serilog
/// Log.Logger, which AddConsoleExtensionCore replaces, so warnings raised before that call reach
/// whatever logger was set earlier.
/// </summary>
public static class CoreServiceCollectionExtensions
{
	/// <summary>
	/// Nothing is registered until all four option checks pass, so a call that throws here leaves
	/// the collection untouched. The blank-or-not state of the management server URI picks the
	/// setting-connection provider, the sync hosted service and the IObvilixClient implementation.
	/// </summary>
	public static void AddConsoleExtensionCore(this IServiceCollection services, ICoreConsoleExtensionOptions options, IConfiguration configuration)
	{
		// Check Settings
		if (options is null)
		{
			// A null options object is rejected before any of its members are read.
			throw new ArgumentNullException(nameof(options), "Options are required");
		}

		// Check management server URI.
		if (options.ManagementServerUriProvider is null)
		{
			// The URI provider is required even in self-hosted mode, because its result decides
			// the mode and the instance is later registered as IObvilixServerUrlProvider.
			throw new ArgumentException($"Missing {nameof(options.ManagementServerUriProvider)}", nameof(options));
		}

		// The path becomes the SQLite "Data Source", which both the EF context and the plugin
		// options use.
		if (string.IsNullOrWhiteSpace(options.DatabasePath))
		{
			throw new ArgumentException($"Missing SQLite {nameof(options.DatabasePath)}.", nameof(options));
		}

		// The directory is created further down with Directory.CreateDirectory, which does nothing
		// if it already exists.
		if (string.IsNullOrWhiteSpace(options.DatabaseDirectory))
		{
			throw new ArgumentException($"Missing SQLite {nameof(options.DatabaseDirectory)}.", nameof(options));
		}

		// Setup Logging.
		var fileLogPath = Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
			@"Obvilix Software\Logs\Obvilix.ConsoleExtension.log");

		// Override log level from registry if specified.
		LogLevel? minimumLogLevel = null;
		// The hive and view come from the registry helper, so the log-level value is read from the
		// same location the rest of the extension uses.
		using (var baseKey = RegistryKey.OpenBaseKey(ObvilixConsoleExtensionRegistry.GetHive(), ObvilixConsoleExtensionRegistry.GetView()))
		{
			// A missing key gives a null subKey, and the null-conditional chain below then leaves
			// minimumLogLevel null, so the Serilog fallback is used.
			using (var subKey = baseKey?.OpenSubKey(ObvilixConsoleExtensionRegistry.GetKey()))
			{
				// The value is read as an object and turned into a string, so both string and
				// DWORD registry values end up here as text such as "2".
				var logLevel = subKey?.GetValue(ObvilixConsoleExtensionRegistry.GetLogValue())?.ToString();
				// Text that is empty or not an integer is ignored rather than rejected, and the
				// level is then taken from Serilog.
				if (!string.IsNullOrEmpty(logLevel) && int  .TryParse(logLevel, out var minLogLevelInt))
				{
					// The integer is cast straight to Microsoft LogLevel, so "0" gives Trace, "2"
					// gives Information and "4" gives Error.
					minimumLogLevel = (LogLevel) minLogLevelInt;
				}
			}
		}

		// Configure Serilog static logger.
		Log.Logger = new LoggerConfiguration()
			.ReadFrom.Configuration(configuration)
			.ReadFrom.AppSettings()
			.Enrich.FromLogContext()
			.WriteTo.File(
				new ExpressionTemplate(
					"<![LOG[{#each s in Scope}[{s}] {#delimit}=> {#end}{@m}{@x}]LOG]!><time=\"{@t:HH:mm:ss.ffffff}\" date=\"{@t:M-d-yyyy}\" component=\"{SourceContext}\" context=\"\" type=\"{#if @l='Error'}3{#else if @l='Warning'}2{#else}1{#end}\" thread=\"\" file=\"\">\n"),
				fileLogPath,
				fileSizeLimitBytes: 1048576,
				rollOnFileSizeLimit: true,
				retainedFileCountLimit: 31)
			.CreateLogger();
		// If the log level was not specified in the registry, query Serilog.
		minimumLogLevel ??= (LogLevel) Enum.GetValues(typeof(LogEventLevel))
			.Cast<LogEventLevel>()
			.Where(Log.IsEnabled)
			.Min();
		// When the registry gave no level, the fallback picks the lowest LogEventLevel the
		// configured logger enables and casts it. The two enums share numbers (Verbose 0 to Trace
		// 0, Information 2 to Information 2, Fatal 5 to Critical 5), so with a configured minimum
		// of Information, Verbose and Debug are skipped and the result is LogLevel.Information.
		Log.Information("Current Log Level: {LogLevel}", minimumLogLevel);

		// AddSerilog forwards Microsoft logging into the static logger built above. That logger
		// writes to a rolling file under the roaming application data folder: 1048576 bytes per
		// file, rolling at that size, with 31 files kept. Each entry has type 3 for Error, 2 for
		// Warning and 1 otherwise, and its scopes are joined by "=>".
		services.AddLogging(configure =>
		{
			// minimumLogLevel is never null here, since the ??= fallback above has already filled
			// it.
			configure
				.AddSerilog()
				.AddTypeBasedAnalyticsLogger()
				.SetMinimumLevel(minimumLogLevel.Value);

			// Providers added before the event log stay in place if this registration throws, so
			// logging still works through Serilog and the analytics logger.
			try
			{
				configure.AddEventLog(config => { config.SourceName = "Obvilix Console Extension"; });
			}
			catch (Exception e)
			{
				// The failure is written through the static Serilog logger, because the Microsoft
				// logging pipeline does not exist yet while services are being configured.
				Log.Warning(e, "Exception thrown trying to configure event log, using default log configuration: ");
			}
		});

		// GetServerUri is called once at registration time, and its result fixes the mode for the
		// lifetime of this container.
		services.AddCommonCore();

		// Create database directory if it does not exist.
		Directory.CreateDirectory(options.DatabaseDirectory);

		// Get management server URI.
		var managementServerUri = options.ManagementServerUriProvider.GetServerUri();

		// Add License Related Services
		services.AddScoped<ILicenseProvider, ComboLicenseFileProvider>();
		// A factory builds the manager by hand from the scoped ILicenseProvider, which resolves to
		// ComboLicenseFileProvider, and a typed logger.
		services.AddScoped<LicenseManager.LicenseManager>(s =>
		{
			var licenseProvider = s.GetRequiredService<ILicenseProvider>();
			var logger = s.GetRequiredService<ILogger<LicenseManager.LicenseManager>>();

			return new LicenseManager.LicenseManager(licenseProvider, logger);
		});

		// One connection string feeds both the EF BuilderActionContext and the plugin options, so
		// both read and write the same SQLite file.
		var connectionString = $"Data Source={options.DatabasePath}";
		services.AddScoped<IDbMigrator, BuilderActionDbMigrator>();
		services.AddDbContext<BuilderActionContext>(contextOptions => contextOptions.UseSqlite(connectionString));

		// Impersonation is switched off. The job replenish settings below replace the type's
		// defaults only when the caller set them.
		var obvilixPluginOptions = new ObvilixPluginOptions
								  {
									  UseImpersonation = false,
									  SqliteDbConnectionString = connectionString,
								  };
		if (options.JobsPerReplenish.HasValue) obvilixPluginOptions.JobsPerReplenish = options.JobsPerReplenish.Value;
		if (options.JobReplenishIntervalSeconds.HasValue) obvilixPluginOptions.JobReplenishIntervalSeconds = options.JobReplenishIntervalSeconds.Value;

		// Add Plugin Services
		if (string.IsNullOrWhiteSpace(managementServerUri))
		{
			// A blank management server URI means self-hosted mode: settings connect through
			// SelfHostedServiceConnectionProvider and no settings sync runs.
			services.AddObvilixBasePlugins<PluginSettingProvider, Services.Licensing.LicenseClient, SelfHostedServiceConnectionProvider>(obvilixPluginOptions);
		}
		else
		{
			// With a server URI, connections go through RmsServiceConnectionProvider, and
			// SyncSettingsHostedService is added to keep settings in step with the server.
			services.AddObvilixBasePlugins<PluginSettingProvider, Services.Licensing.LicenseClient, RmsServiceConnectionProvider>(obvilixPluginOptions);
			services.AddHostedService<SyncSettingsHostedService>();
		}
		services.AddPlugin<Obvilix.Core.Plugins.Registry.Abstractions.IRegistryPlugin, Obvilix.Core.Plugins.Registry.RegistryPlugin>();
		services.AddPlugin<Obvilix.Core.Plugins.PowerShell.Abstractions.IPowerShellPlugin, Obvilix.Core.Plugins.PowerShellPlugin.PowerShellPlugin>();
		services.AddPlugin<IBuilderActionPlugin, Obvilix.Core.Plugins.BuilderAction.Abstractions.Services.BuilderActionPlugin>();
		services.AddScoped<Obvilix.Core.Plugins.BuilderAction.Abstractions.Services.IBuilderActionService, Obvilix.Core.Plugins.BuilderAction.Abstractions.Services.BuilderActionService>();
		services.AddScoped<Obvilix.Core.Plugins.BuilderAction.Abstractions.Services.IBuilderActionRunner, Obvilix.Core.Plugins.BuilderAction.Abstractions.Services.BuilderActionRunner>();
		services.AddPlugin<Obvilix.Core.Plugins.Administration.Abstractions.IAdministrationPlugin, Obvilix.Core.Plugins.Administration.AdministrationPlugin>();
		services.AddPlugin<Obvilix.Core.Plugins.ActiveDirectory.Abstractions.IActiveDirectoryPlugin, Obvilix.Core.Plugins.ActiveDirectory.ActiveDirectoryPlugin>();
		services.AddPlugin<Obvilix.Core.Plugins.AzureActiveDirectory.Abstractions.IAzureActiveDirectoryPlugin, Obvilix.Core.Plugins.AzureActiveDirectory.AzureActiveDirectoryPlugin>();
		services.AddPlugin<Obvilix.Core.Plugins.MBAM.Abstractions.IMbamPlugin, Obvilix.Core.Plugins.MBAM.MbamPlugin>();
		services.AddPlugin<Obvilix.Core.Plugins.ConfigMgrServer.Abstractions.IConfigMgrServerPlugin, Obvilix.Core.Plugins.ConfigMgrServer.ConfigMgrServerPlugin>();
		services.AddPlugin<Obvilix.Core.Plugins.ConfigMgrClient.Abstractions.IConfigMgrClientPlugin, Obvilix.Core.Plugins.ConfigMgrClient.ConfigMgrClientPlugin>();

		// The builder-action provider is a singleton, so every scope shares one instance.
		services.AddSingleton<IBuilderActionProvider, BuilderActionProvider>();

		services.AddSingleton<IConsoleXmlGenerator, ConsoleXmlGenerator>();
		services.AddSingleton<IBrowserExtensionJsonGenerator, BrowserExtensionJsonGenerator>();

		// The Azure token credential provider registered here is
		// NotImplementedAzureTokenCredentialProvider, the type the code names.
		services.AddSingleton<Obvilix.Core.Plugins.AzureActiveDirectory.IAzureTokenCredentialProvider, Obvilix.Core.Plugins.AzureActiveDirectory.NotImplementedAzureTokenCredentialProvider>();

		// Add Configuration Management provider
		services.AddSingleton<IConfigMgrConnectionInfo>(_ => ConfigMgrConnectionInfo.Instance);

		// CertificateValidation
		services.AddTransient<ICertificateValidator, CertificateValidator>();

		// Add Core Services
		services.AddTransient<ISettingProvider, SettingProvider>();
		// The license cache is a singleton and therefore outlives the transient license provider
		// and service that use it.
		services.AddSingleton<ILicenseCache, LicenseCache>();
		services.AddTransient<Obvilix.Core.Licensing.DataStructures.ILicenseProvider, LicenseProvider>();
		services.AddTransient<IProductVersionService, ProductVersionService>();

		services.AddTransient<Obvilix.Core.Licensing.DataStructures.ILicenseService, LicenseService.LicenseService>();
		// LicenseClient is also the license-client type argument given to AddObvilixBasePlugins
		// above.
		services.AddSingleton<ILicenseClient, Services.Licensing.LicenseClient>();

		services.AddHostedService<UpdateCheckerHostedService>();

		services.AddHostedService<LicenseUpdateCheckerHostedService>();

		// The caller's own provider instance is registered, so the value that decided the mode is
		// the same one that later resolves HTTP base addresses.
		services.AddSingleton<IObvilixServerUrlProvider>(options.ManagementServerUriProvider);
		services.AddTransient<IPluginLoader, PluginLoader>();
		services.AddTransient<INodeLoader, NodeLoader>();
		services.AddSingleton<SettingCache>();

		// ISettingProvider (transient) and IAnalyticsSettings (scoped) both map to SettingProvider
		// but are resolved as separate instances.
		services.AddScoped<IAnalyticsSettings, SettingProvider>();
		services.AddSingleton<IAnalyticsClient, SettingsBasedAnalyticsClient>();

		services.AddTransient<SelfHostedObvilixClient>();

		// These reconnect options are shared as one instance by every transient
		// SignalRReconnectService.
		services.AddSingleton(new SignalRReconnectServiceOptions
							  {
								  AbortWhenFullyBackedOff = true
							  });
		services.AddTransient<ISignalRReconnectService, SignalRReconnectService>();

		services.AddTransient<SignalrObvilixClient>();
		services.AddTransient<IHubConnectionWrapperBuilder, HubConnectionWrapperBuilder>();
		services.AddSignalRClientOptions(configuration);

		// The UI dispatcher is a singleton, so all view models marshal to the same dispatcher.
		services.AddSingleton<IUiDispatcher, UiDispatcher>();
		services.AddTransient<IErrorHandlingExecutor, ErrorHandlingExecutor>();

		// Add version Provider.
		services.AddSingleton<IVersionProvider>(new VersionProvider(options.Version));
		// The version written to the log is the same one given to VersionProvider, the value
		// AddWithCoreOptions takes from the executable's file version or from the assembly.
		Log.Information("Console Extension Version: {Version}", options.Version);

		// Add Obvilix Client
		services.AddTransient<IObvilixClientFactory, CoreClientFactory>();

		// The configure callback runs each time the typed RmsHttpClient is created, so it asks the
		// URL provider again on every creation instead of relying on the value read at
		// registration.
		_ = services.AddHttpClient<RmsHttpClient>("RmsHttpClient", (provider, client) =>
		{
			var serverUri = provider
				.GetRequiredService<IObvilixServerUrlProvider>()
				.GetServerUri();
			// A URI that is blank or not absolute leaves BaseAddress unset, so requests must then
			// use absolute URIs.
			if (Uri.TryCreate(serverUri, UriKind.Absolute, out var baseAddress))
			{
				client.BaseAddress = baseAddress;
			}
		}).ConfigurePrimaryHttpMessageHandler(() => new HttpClientHandler
		{
			UseDefaultCredentials = true,
		});

		// Add Rate Limiter
		var backOffRateLimiterOptions = options.RateLimiterOptions;
		// A PermitLimit of zero is treated as "not configured", and the whole options object is
		// replaced with the defaults below.
		if (backOffRateLimiterOptions.PermitLimit == 0)
		{
			// The defaults allow one permit with no queue, refill automatically with one permit
			// per period across the five listed periods from 1 to 360 seconds, start backing off
			// after one failed response, and add a random offset of 0.5.
			backOffRateLimiterOptions = new BackOffRateLimiterOptions
			{
				PermitLimit = 1,
				QueueLimit = 0,
				ReplenishmentPeriods = new[]
				{
					TimeSpan.FromSeconds(1),
					TimeSpan.FromSeconds(5),
					TimeSpan.FromSeconds(20),
					TimeSpan.FromSeconds(60),
					TimeSpan.FromSeconds(360),
				},
				PermitsPerPeriod = 1,
				AutoReplenishment = true,
				FailedResponsesBeforeBackoff = 1,
				AddRandomOffset = true,
				RandomOffset = .5d
			};
		}
		// The resolved options object is registered as one instance, which BackOffRateLimiter
		// receives when the container builds its single instance.
		services.AddSingleton(backOffRateLimiterOptions);
		services.AddSingleton<BackOffRateLimiter>();

		// Add data clients
		if (string.IsNullOrWhiteSpace(managementServerUri))
		{
			// Self-hosted mode reads data through SelfHostedObvilixClient, which is also
			// registered above under its concrete type.
			services.AddTransient<IObvilixClient, SelfHostedObvilixClient>();
		}
		else
		{
			// Server mode reads data through the SignalR client.
			services.AddTransient<IObvilixClient, SignalrObvilixClient>();
		}

		services.AddSingleton<IToolPermissionCache, ToolPermissionCache>();

		services.AddSingleton<IPermissionService, PermissionService>();

		// The choice is made on every resolution, so a change to
		// CoreSettings.RunInConfigMgrConsoleProcess affects later resolutions without
		// re-registering anything.
		services.AddTransient<IPluginExecutor>(serviceProvider =>
		{
			// This local options holds the CoreSettings options, not the method's extension
			// options.
			var options = serviceProvider.GetRequiredService<IOptions<CoreSettings>>();

			return options.Value.RunInConfigMgrConsoleProcess
					   ? serviceProvider.GetRequiredService<InProcessPluginExecutor>()
					   : serviceProvider.GetRequiredService<OutOfProcessPluginExecutor>();
		});

		// Both concrete executors have to be registered for the factory above, which resolves them
		// with GetRequiredService.
		services.AddTransient<InProcessPluginExecutor>();
		services.AddTransient<OutOfProcessPluginExecutor>();

		services.AddTransient<IWindowService, WindowService>();
		services.AddTransient<IObvilixAdService, ObvilixAdService>();
		services.AddSingleton<ObvilixAdCache>();

		services.AddLogging();
		services.AddTransient<IMessageBoxService, MessageBoxService>();

		services.AddTransient<IProgressNotificationView, ProgressNotificationView>();

		services.AddTransient<ITabbedResultsView, TabbedResultsView>();
		services.AddTransient<ITwoGridResultsDeviceView, TwoGridResultsDeviceView>();

		services.AddTransient<ContextMenuViewModel>();
		services.AddTransient<ICoreTestNodeViewModel, CoreTestNodeViewModel>();
		services.AddTransient<IDeviceContextMenuViewModel, DeviceContextMenuViewModel>();
		services.AddTransient<IMainMenuViewModel, MainMenuViewModel>();
		services.AddTransient<IProgressNotificationViewModel, ProgressNotificationViewModel>();
		services.AddTransient<ITabbedResultsViewModel, TabbedResultsViewModel>();
		services.AddTransient<ITaskResultDetailsViewModel, TaskResultDetailsViewModel>();
		services.AddTransient<ITwoGridResultsDeviceViewModel, TwoGridResultsDeviceViewModel>();
		services.AddTransient<IUserContextMenuViewModel, UserContextMenuViewModel>();
		// The open generic mapping lets any IStateLauncherViewModel<T> resolve to
		// StateLauncherViewModel<T> with the same T.
		services.AddTransient(typeof(IStateLauncherViewModel<>), typeof(StateLauncherViewModel<>));

		services.AddTransient<IDeviceUtilities, DeviceUtilities>();
		services.AddTransient<IDnsUtility, DnsUtility>();
		services.AddSingleton<IMenuItemFactory, MenuItemFactory>();

		// The root node is built from the icon overload, so the node type is checked against
		// IConsoleNode and the icon named "RC_16x16" is taken from Properties.Resources.
		services.CreateNode(
				"Obvilix Software",
				@"A better path to systems management",
 				Guid.Parse("d8492b0b-c406-4302-b479-c12de51b8016"),
				typeof(Node.RalriLorNode.RalriLorRootNode),
				typeof(Properties.Resources),
				"RC_16x16");

		services.AddTransient<IPluginServiceProvider, PluginServiceProvider>();

		// Each call adds its own IMenuPluginLauncher singleton, so the launchers are resolved as a
		// collection with one entry per menu type.
		services.AddPluginLauncher(MenuType.Device, typeof(DeviceLauncherPlugin));
		services.AddPluginLauncher(MenuType.Deployment, typeof(DeploymentLauncherPlugin));
		// DeviceLauncherPlugin serves four menu types, Device, ClientHealth, DeviceCollection and
		// MalwareDetected, each through its own launcher entry.
		services.AddPluginLauncher(MenuType.ClientHealth, typeof(DeviceLauncherPlugin));
		services.AddPluginLauncher(MenuType.DeviceCollection, typeof(DeviceLauncherPlugin));
		services.AddPluginLauncher(MenuType.MalwareDetected, typeof(DeviceLauncherPlugin));
		services.AddPluginLauncher(MenuType.SoftwareUpdateDeployment, typeof(SoftwareUpdateDeploymentLauncherPlugin));
		services.AddPluginLauncher(MenuType.SoftwareUpdateGroup, typeof(SoftwareUpdateGroupLauncherPlugin));
		services.AddPluginLauncher(MenuType.SoftwareUpdate, typeof(SoftwareUpdateLauncherPlugin));

		// Each pair maps a fixed plugin id to its type. The ids of the test plugins and of
		// DeviceLauncherPlugin come from constants on those types.
		services.AddPlugins(
			(Guid.Parse("2a48049d-b7e2-40b3-b9d8-cad3bb434945"), typeof(AboutPlugin)),
			(Guid.Parse("d38c7f81-6d49-4748-a5ae-b623f0ecd4ed"), typeof(ListScheduledTasksPlugin)),
			(Guid.Parse("cab2c4f8-945e-42a3-97f3-6eb75f34949c"), typeof(ScheduledTaskResultsPlugin)),
			(Guid.Parse("eb17af60-53f6-4320-8a2f-15dbf60ff72f"), typeof(ConfigurePlugin)),
			(Guid.Parse("12d3bb06-9bf6-4509-aa87-333ffd93354d"), typeof(FirstRunPlugin)),
			(Guid.Parse("f8148bae-9d59-423b-a22d-d8788af4ea4a"), typeof(TabbedViewTestPlugin)),
			(EchoParamsTestPlugin.Id, typeof(EchoParamsTestPlugin)),
			(DeviceCollectionTestPlugin.Id, typeof(DeviceCollectionTestPlugin)),
			(NoPermissionsTestPlugin.Id, typeof(NoPermissionsTestPlugin)),
			(Guid.Parse("42528f54-ad51-4b2b-9e57-8428ecf019f9"), typeof(TwoGridTestPlugin)),
			(Guid.Parse("9fbc5b63-243e-4157-bbce-69499b4c6ae2"), typeof(DeploymentLauncherPlugin)),
			(Guid.Parse(DeviceLauncherPlugin.PluginId), typeof(DeviceLauncherPlugin)),
			(Guid.Parse("abe9a5b0-20ea-4601-95cd-30ee255a6536"), typeof(SoftwareUpdateDeploymentLauncherPlugin)),
			(Guid.Parse("70129099-ca1e-4a58-9a67-b12990b7d887"), typeof(SoftwareUpdateGroupLauncherPlugin)),
			(Guid.Parse("8ed6b7a7-d200-4819-9c70-67f7eff10f09"), typeof(SoftwareUpdateLauncherPlugin))
		);
	}

	/// <summary>
	/// The guards throw before any builder is created: a blank display name or a null type is
	/// refused, and so is a type that does not implement IConsoleNode.
	/// </summary>
	public static INodeBuilder CreateNode(
		this IServiceCollection services,
		string rootDisplayName,
		string description,
		Guid id,
		Type nodeType
	)
	{
		Guard.IsNotNullOrWhiteSpace(rootDisplayName);
		Guard.IsNotNull(nodeType);

		if (!typeof(IConsoleNode).IsAssignableFrom(nodeType))
		{
			throw new ArgumentException($"{nodeType} does not implement {nameof(IConsoleNode)}", nameof(nodeType));
		}

		// The builder receives the collection so that it can register further services. Both
		// overloads pass the same fixed single-element id array.
		return new NodeBuilder(rootDisplayName, description, id, nodeType, new[] { Guid.Parse("f10d0965-4b26-4e37-aab5-5400fbbc8eaa") }, services);
	}

	/// <summary>
	/// Works like the overload above, but also requires a non-null icon resource type and a
	/// non-blank icon resource name.
	/// </summary>
	public static INodeBuilder CreateNode(
		this IServiceCollection services,
		string rootDisplayName,
		string description,
		Guid id,
		Type nodeType,
		Type iconResourceType,
		string iconResourceName
	)
	{
		Guard.IsNotNullOrWhiteSpace(rootDisplayName);
		Guard.IsNotNull(iconResourceType);
		Guard.IsNotNullOrWhiteSpace(iconResourceName);
		Guard.IsNotNull(nodeType);

		if (!typeof(IConsoleNode).IsAssignableFrom(nodeType))
		{
			throw new ArgumentException($"{nodeType} does not implement {nameof(IConsoleNode)}", nameof(nodeType));
		}

		return new NodeBuilder(rootDisplayName, description, id, nodeType, iconResourceType, iconResourceName, new[] { Guid.Parse("f10d0965-4b26-4e37-aab5-5400fbbc8eaa") }, services);
	}

	/// <summary>
	/// Without an icon, visibility defaults to both NestedTools and Console.
	/// </summary>
	public static IMenuBuilder CreateMenu(this IServiceCollection  services, 
		string rootDisplayName, 
		MenuType menuType,
		MenuItemVisibility visibility = MenuItemVisibility.NestedTools | MenuItemVisibility.Console)
	{
		Guard.IsNotNullOrWhiteSpace(rootDisplayName);

		return new MenuBuilder(rootDisplayName, menuType, services, visibility);
	}
	
	/// <summary>
	/// The icon variant also guards the resource type and name before creating the builder.
	/// </summary>
	public static IMenuBuilder CreateMenu(this IServiceCollection  services, 
		string rootDisplayName, 
		Type iconResourceType,
		String iconResourceName,
		MenuType menuType,
		MenuItemVisibility visibility = MenuItemVisibility.NestedTools | MenuItemVisibility.Console)
	{
		Guard.IsNotNullOrWhiteSpace(rootDisplayName);
		Guard.IsNotNull(iconResourceType);
		Guard.IsNotNullOrWhiteSpace(iconResourceName);
			
		return new MenuBuilder(rootDisplayName, iconResourceType, iconResourceName, menuType, services, visibility);
	}

	/// <summary>
	/// The plugin is registered three ways: under its own type, as one more IPlugin in the IPlugin
	/// collection, and through a closed PluginServiceProvider&lt;T&gt;.
	/// </summary>
	public static void AddPlugin<T>(this IServiceCollection services, Guid id) where T : class, IPlugin
	{
		services.AddTransient<T>();
		services.AddTransient<IPlugin, T>();
		services.AddTransient(
			typeof(IPluginServiceProvider<>).MakeGenericType(typeof(T)),
			typeof(PluginServiceProvider<>).MakeGenericType(typeof(T))
		);

		// A temporary provider is built from the collection as it is now, so IPluginLoader must
		// already be registered or GetRequiredService throws InvalidOperationException.
		services
			.BuildServiceProvider()
			.GetRequiredService<IPluginLoader>()
			.Register<T>(id);
	}

	/// <summary>
	/// The params form lets callers pass tuples inline, and it forwards to the enumerable overload.
	/// </summary>
	public static void AddPlugins(this IServiceCollection services, params (Guid Id, Type plugin)[] plugins)
	{
		AddPlugins(services, plugins.AsEnumerable());
	}
	
	/// <summary>
	/// Works like AddPlugin&lt;T&gt; for types known only at runtime. Registration goes through the
	/// static PluginLoader.RegisterPlugin, so no provider is built here.
	/// </summary>
	public static void AddPlugins(this IServiceCollection services, IEnumerable<(Guid Id, Type plugin)> plugins)
	{
		foreach (var (id, plugin) in plugins)
		{
			// Types that do not implement IPlugin get no service registrations and no loader
			// entry.
			if (typeof(IPlugin).IsAssignableFrom(plugin))
			{
				services.AddTransient(plugin);
				services.AddTransient(typeof(IPlugin), plugin);
				services.AddTransient(typeof(IPluginServiceProvider<>).MakeGenericType(plugin), typeof(PluginServiceProvider<>).MakeGenericType(plugin));
				PluginLoader.RegisterPlugin(id, plugin);
			}
			else
			{
				// A bad entry is logged and skipped, so the remaining plugins are still
				// registered.
				Log.Warning("AddPlugins() - Plugin {Name} ({Id}) does not implement IPlugin.", plugin.Name, id);
			}
		}
	}

	/// <summary>
	/// A launcher is added only for types that are both an IPlugin and an IConsoleAction. Any other
	/// type is logged and skipped, and nothing is registered for it.
	/// </summary>
	public static void AddPluginLauncher(this IServiceCollection services, MenuType menuType, Type plugin)
	{
		if (!typeof(IPlugin).IsAssignableFrom(plugin))
		{
			Log.Warning("AddPluginLauncher() - Plugin {Name} does not implement IPlugin.", plugin.Name);
			return;
		}

		if (!typeof(IConsoleAction).IsAssignableFrom(plugin))
		{
			Log.Warning("AddPluginLauncher() - Plugin {Name} does not implement IConsoleAction.", plugin.Name);
			return;
		}

		// The launcher is a pre-built instance that holds only the menu type and the plugin type,
		// so the plugin itself is created later by whoever uses the launcher.
		services.AddSingleton<IMenuPluginLauncher>(new MenuPluginLauncher(menuType, plugin));
	}

	/// <summary>
	/// The page is registered only if its control type derives from FrameworkElement. Otherwise
	/// only a warning is written.
	/// </summary>
	public static void AddConfigurationPage<TControlView, TConfigViewModelInterface,
		TControlViewModelImplementation>(this IServiceCollection services, string displayName,
		bool standAloneOnly = false) where TConfigViewModelInterface : class, IObvilixConfigurationViewModel
	{
		var configurationPage =
			new ObvilixConfigurationPage<TConfigViewModelInterface>(typeof(TControlView),
				typeof(TControlViewModelImplementation), displayName, standAloneOnly);

		//If the view is a FrameworkElement, we can add it to the pages.
		if (typeof(FrameworkElement).IsAssignableFrom(configurationPage.ControlType))
		{
			// Maps the view model interface to its implementation so the page's view model can be
			// resolved on demand.
			services.AddTransient(configurationPage.ViewModelInterfaceType,
				configurationPage.ViewModelImplType);

			// The page is rebuilt under the base view-model interface so that every page resolves
			// through one service type, IObvilixConfigurationPage<IObvilixConfigurationViewModel>.
			var basePage = new ObvilixConfigurationPage<IObvilixConfigurationViewModel>(configurationPage.ControlType,
				configurationPage.ViewModelImplType, configurationPage.DisplayName,
				configurationPage.StandaloneOnly);

			// The lambda returns the captured instance, so despite the transient registration
			// every resolution gets the same page object.
			services.AddTransient<IObvilixConfigurationPage<IObvilixConfigurationViewModel>>(_ => basePage);
		}
		else
		{
			Log.Warning("AddConfigurationPage() - Page {Name} does not implement IObvilixConfigurationPage.", configurationPage.DisplayName);
		}
	}

	/// <summary>
	/// Does the same as the overload above, and also binds TConfigModel to the configuration
	/// section named after its type: a class named ProxySettings binds the "ProxySettings" section.
	/// </summary>
	public static void AddConfigurationPage<TConfigModel, TControlView, TConfigViewModelInterface,
		TControlViewModelImplementation>(this IServiceCollection services, string displayName,
		IConfiguration configuration,
		bool standAloneOnly = false) where TConfigModel : class, new()
		where TConfigViewModelInterface : class, IObvilixConfigurationViewModel
	{
		var configurationPage =
			new ObvilixConfigurationPage<TConfigViewModelInterface>(typeof(TControlView),
				typeof(TControlViewModelImplementation), displayName, standAloneOnly);

		var configType = typeof(TConfigModel).Name;
		var section = configuration.GetSection(configType);

		//If the view is a FrameworkElement, we can add it to the pages.
		if (typeof(FrameworkElement).IsAssignableFrom(configurationPage.ControlType))
		{
			services.AddTransient(configurationPage.ViewModelInterfaceType,
				configurationPage.ViewModelImplType);

			var basePage = new ObvilixConfigurationPage<IObvilixConfigurationViewModel>(configurationPage.ControlType,
				configurationPage.ViewModelImplType, configurationPage.DisplayName,
				configurationPage.StandaloneOnly);

			services.AddTransient<IObvilixConfigurationPage<IObvilixConfigurationViewModel>>(_ => basePage);

			// Options are bound only when the page is accepted, so a rejected page leaves
			// TConfigModel unconfigured.
			services.Configure<TConfigModel>(section);
			services.AddTransient<IWritableOptions<TConfigModel>>(provider =>
			{
				// The registered IConfiguration is cast to IConfigurationRoot, so the container's
				// IConfiguration must be a root. Any other implementation throws
				// InvalidCastException here.
				var configuration = (IConfigurationRoot) provider.GetService<IConfiguration>();
				return new WritableOptions<TConfigModel>(provider.GetService<IOptionsMonitor<TConfigModel>>(),
					configuration, section.Key);
			});
		}
		else
		{
			Log.Warning("AddConfigurationPage() - Page {Name} does not implement IObvilixConfigurationPage.", configurationPage.DisplayName);
		}
	}

	/// <summary>
	/// Same as the previous overload, but also passes a hide flag through to both the typed page
	/// and the base page.
	/// </summary>
	public static void AddConfigurationPage<TConfigModel, TControlView, TConfigViewModelInterface,
		TControlViewModelImplementation>(this IServiceCollection services, string displayName,
		IConfiguration configuration,
		bool standAloneOnly, bool hide = false) where TConfigModel : class, new()
		where TConfigViewModelInterface : class, IObvilixConfigurationViewModel
	{
		var configurationPage =
			new ObvilixConfigurationPage<TConfigViewModelInterface>(typeof(TControlView),
				typeof(TControlViewModelImplementation), displayName, standAloneOnly, hide);

		var configType = typeof(TConfigModel).Name;
		var section = configuration.GetSection(configType);

		//If the view is a FrameworkElement, we can add it to the pages.
		if (typeof(FrameworkElement).IsAssignableFrom(configurationPage.ControlType))
		{
			services.AddTransient(configurationPage.ViewModelInterfaceType,
				configurationPage.ViewModelImplType);

			var basePage = new ObvilixConfigurationPage<IObvilixConfigurationViewModel>(configurationPage.ControlType,
				configurationPage.ViewModelImplType, configurationPage.DisplayName,
				configurationPage.StandaloneOnly, configurationPage.Hide);

			services.AddTransient<IObvilixConfigurationPage<IObvilixConfigurationViewModel>>(_ => basePage);

			services.Configure<TConfigModel>(section);
			services.AddTransient<IWritableOptions<TConfigModel>>(provider =>
			{
				var configuration = (IConfigurationRoot) provider.GetService<IConfiguration>();
				return new WritableOptions<TConfigModel>(provider.GetService<IOptionsMonitor<TConfigModel>>(),
					configuration, section.Key);
			});
		}
		else
		{
			Log.Warning("AddConfigurationPage() - Page {Name} does not implement IObvilixConfigurationPage.", configurationPage.DisplayName);
		}
	}

	/// <summary>
	/// The options get a registry-based URL provider. The version is the file version of the
	/// executable in the same folder as this assembly, or this assembly's version if that file is
	/// absent.
	/// </summary>
	public static void AddWithCoreOptions(this IServiceCollection serviceCollection, Action<IServiceCollection, ICoreConsoleExtensionOptions> configure)
	{
		var options = new CoreConsoleExtensionOptions(new RegistryUrlProvider());
		var coreExtensionFileName = "Obvilix.ConsoleExtension.exe";
		// The path is built from the executing assembly's location, so the executable is looked
		// for in this assembly's folder, not in the working directory.
		var coreExtensionExists = File.Exists(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), coreExtensionFileName));

		if (coreExtensionExists)
		{
			var extensionversion = FileVersionInfo.GetVersionInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), coreExtensionFileName)).FileVersion;
			options.Version = new Version(extensionversion);
		}
		else
		{
			options.Version = Assembly.GetExecutingAssembly().GetName().Version;
		}
		// The callback receives the fully prepared options and does the registration itself.
		configure(serviceCollection, options);
	}
}
