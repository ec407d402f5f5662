using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Obvilix.Core.Plugins.Base.DependencyInjection;
using Obvilix.RightClickTools.Plugins.ActiveDirectory;
using Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions;
using Obvilix.RightClickTools.Plugins.AppCatalog;
using Obvilix.RightClickTools.Plugins.AppCatalog.Abstractions;
using Obvilix.RightClickTools.Plugins.BitLocker;
using Obvilix.RightClickTools.Plugins.BitLocker.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Plugins.Email;
using Obvilix.RightClickTools.Plugins.Email.Abstractions;
using Obvilix.RightClickTools.Plugins.Filesystem;
using Obvilix.RightClickTools.Plugins.Filesystem.Abstractions;
using Obvilix.RightClickTools.Plugins.InstalledSoftware;
using Obvilix.RightClickTools.Plugins.InstalledSoftware.Abstractions;
using Obvilix.RightClickTools.Plugins.IntuneClient;
using Obvilix.RightClickTools.Plugins.IntuneClient.Abstractions;
using Obvilix.RightClickTools.Plugins.LocalActions;
using Obvilix.RightClickTools.Plugins.LocalActions.Abstractions;
using Obvilix.RightClickTools.Plugins.MBAM;
using Obvilix.RightClickTools.Plugins.MicrosoftGraph;
using Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions;
using Obvilix.RightClickTools.Plugins.Networking;
using Obvilix.RightClickTools.Plugins.Networking.Abstractions;
using Obvilix.RightClickTools.Plugins.SCEP;
using Obvilix.RightClickTools.Plugins.SCEP.Abstractions;
using Obvilix.RightClickTools.Plugins.Services;
using Obvilix.RightClickTools.Plugins.Services.Abstractions;
using Obvilix.RightClickTools.Plugins.ServiceNow;
using Obvilix.RightClickTools.Plugins.ServiceNow.Abstractions;
using Obvilix.RightClickTools.Plugins.SystemInformation;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;
using Obvilix.RightClickTools.Plugins.WindowsSecurity;
using Obvilix.RightClickTools.Plugins.WindowsSecurity.Abstractions;
using Obvilix.RightClickTools.Plugins.WindowsTaskScheduler;
using Obvilix.RightClickTools.Plugins.WindowsTaskScheduler.Abstractions;
using Obvilix.RightClickTools.Plugins.WMI;
using Obvilix.RightClickTools.Plugins.WMI.Abstractions;
using Obvilix.RightClickTools.Plugins.WUA;
using Obvilix.RightClickTools.Plugins.WUA.Abstractions;

namespace Obvilix.RightClickTools.Plugins.DependencyInjection
{
    /// <summary>
    /// The Right Click Tools server plug-ins, for the agent (Obvilix.RightClickTools.Agent) and for the console extension (Obvilix.RightClickTools.ConsoleExtension).
    /// </summary>
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// The plug-ins the agent runs; Windows Update runs here, on the agent's own device.
        /// </summary>
        public static IServiceCollection AddObvilixRightClickToolsAgentPlugins(this IServiceCollection services)
        {
            AddDevicePlugins(services);
            services.AddPlugin<IWindowsUpdateAgentPlugin, WindowsUpdateAgent_ObvilixAgent>();

            return services;
        }

        /// <summary>
        /// The plug-ins the console runs; Windows Update of a device needs its agent, so here it only says so.
        /// </summary>
        public static IServiceCollection AddObvilixRightClickToolsConsolePlugins(this IServiceCollection services)
        {
            AddDevicePlugins(services);
            services.AddPlugin<IWindowsUpdateAgentPlugin, WindowsUpdateAgent_NotObvilixAgent>();

            return services;
        }

        private static void AddDevicePlugins(IServiceCollection services)
        {
            services.AddPlugin<ILocalActionsPlugin, LocalActionsPlugin>();
            services.AddPlugin<IServicesPlugin, ServicesPlugin2>();
            services.AddPlugin<IWmiPlugin, WMI_Browser_Plugin>();
            services.AddPlugin<IScepPlugin, ScepPlugin>();
            services.AddPlugin<IInstalledSoftwarePlugin, InstalledSoftwarePlugin>();
            services.AddPlugin<IFilesystemPlugin, FilesystemPlugin>();
            services.AddPlugin<IWindowsTaskSchedulerPlugin, WindowsTaskSchedulerPlugin>();
            services.AddPlugin<IConfigMgrClientPlugin, ConfigMgrClientPlugin>();
            services.AddPlugin<INetworkingPlugin, NetworkPlugin>();
            services.AddPlugin<IntuneClient.Abstractions.IIntuneClientPlugin, IntuneClientPlugin>();

            services.AddPlugin<MBAM.Abstractions.IMbamPlugin, MbamPlugin>();
            services.AddPlugin<IServiceNowPlugin, ServiceNowPlugin>();
            services.AddPlugin<IEmailPlugin, EmailPlugin>();
            // The AD contract's results carry System.DirectoryServices.AccountManagement types: a runtime without that
            // assembly (Mono) cannot even list the plug-in, and would fail every other plug-in's listing with it.
            if (System.Type.GetType("System.DirectoryServices.AccountManagement.ContextType, System.DirectoryServices.AccountManagement, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089") != null)
            {
                services.AddPlugin<IActiveDirectoryPlugin, ActiveDirectoryPlugin>();
            }
            services.AddPlugin<IBitLockerPlugin, BitLockerPlugin>();
            services.AddPlugin<IWindowsSecurityPlugin, WindowsSecurityPlugin>();
            services.AddPlugin<ISystemInformationPlugin, SystemInformation2>();
            services.AddPlugin<IHardwareHash, HardwareHash>();
            services.AddPlugin<IConfigMgrServerPlugin, ConfigMgrPlugin>();
            services.AddPlugin<IAppCatalogPlugin, AppCatalogPlugin>();

            services.AddPlugin<IAutopilotPlugin, AutopilotPlugin>();
            services.AddPlugin<IMicrosoftGraphBitlocker, MicrosoftGraphBitlockerPlugin>();
            services.AddPlugin<IEntraPlugin, EntraPlugin>();
            services.AddPlugin<IIntunePlugin, IntunePlugin>();
            // The Graph plug-ins sign in with the app registration of an Azure AD service connection
            // (the host's IAzureTokenCredentialProvider); the console registrar binds this too.
            services.TryAddTransient<IGraphServiceClientProvider, GraphServiceClientProvider>();
            // System Information's tools ship beside the plug-ins; a host that already names a data store keeps it.
            services.TryAddSingleton<Core.Plugins.Base.IDataStoreDirectory, PluginDirectory>();

            services.AddSingleton<IUpdateSessionProvider, UpdateSessionProvider>();
        }
    }
}
