using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Plugins.Base.DependencyInjection;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using Obvilix.RightClickTools.Plugins.Filesystem;
using Obvilix.RightClickTools.Plugins.Filesystem.Abstractions;
using Obvilix.RightClickTools.Plugins.InstalledSoftware;
using Obvilix.RightClickTools.Plugins.InstalledSoftware.Abstractions;
using Obvilix.RightClickTools.Plugins.LocalActions;
using Obvilix.RightClickTools.Plugins.LocalActions.Abstractions;
using Obvilix.RightClickTools.Plugins.SCEP;
using Obvilix.RightClickTools.Plugins.SCEP.Abstractions;
using Obvilix.RightClickTools.Plugins.Services;
using Obvilix.RightClickTools.Plugins.Services.Abstractions;
using Obvilix.RightClickTools.Plugins.WindowsTaskScheduler;
using Obvilix.RightClickTools.Plugins.WindowsTaskScheduler.Abstractions;
using Obvilix.RightClickTools.Plugins.WMI;
using Obvilix.RightClickTools.Plugins.WMI.Abstractions;
using Obvilix.RightClickTools.Plugins.WUA;
using Obvilix.RightClickTools.Plugins.WUA.Abstractions;

namespace Obvilix.RightClickTools.Plugins.DependencyInjection
{
    /// <summary>
    /// The Right Click Tools server plug-ins, for the agent (115) and for the console extension (117).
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

            services.AddSingleton<IUpdateSessionProvider, UpdateSessionProvider>();
        }
    }
}
