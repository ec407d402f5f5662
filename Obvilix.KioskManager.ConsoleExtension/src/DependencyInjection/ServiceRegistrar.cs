using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Common.Entry;
using Obvilix.Core.ConsoleExtension.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Menu;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.KioskManager.ConsoleExtension.Client;
using Obvilix.KioskManager.ConsoleExtension.Properties;
using Obvilix.KioskManager.ConsoleExtension.Services;
using Obvilix.KioskManager.Plugins.DependencyInjection;
using Obvilix.KioskManager.Plugins.KioskManager;
using Obvilix.KioskManager.Plugins.UnifiedWriteFilter;
using System;
using System.Net.Http;

namespace Obvilix.KioskManager.ConsoleExtension.DependencyInjection
{
    /// <summary>
    /// Registers Kiosk Manager in the console extension host: the console tools (Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager kiosk profiles, Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter Unified Write
    /// Filter) by their Ids and their device menus, the Kiosk Manager and Unified Write Filter server plugins, the
    /// profile stores they read (the local database, or the management server when one is set) and its migrator.
    /// </summary>
    public class ServiceRegistrar : IServiceRegistrar
    {
        public void RegisterServices(IServiceCollection services, IConfiguration configuration)
        {
            services.AddPlugins(
                (Guid.Parse("f3f9d2dd-e6a2-4db3-8056-4232251e2066"), typeof(Plugin.Device.KioskManager.ApplyProfile.ApplyProfilePlugin)),
                (Guid.Parse("d8f32a1e-8b23-434f-9e07-ed2e4c6fc325"), typeof(Plugin.Device.KioskManager.RemoveProfiles.RemoveProfilesPlugin)),
                (Guid.Parse("d9e76546-7b79-48d1-b889-bd022504f74e"), typeof(Plugin.Device.KioskManager.AppliedProfileStatus.AppliedProfileStatusPlugin)),
                (Guid.Parse("bf1d9988-4124-42f6-8be6-197550ae9d31"), typeof(Plugin.Device.UnifiedWriteFilter.ManageUwfProfiles.UwfManagerPlugin)),
                (Guid.Parse("853240e0-6dc3-4e32-9d52-99291b18dcb8"), typeof(Plugin.Device.UnifiedWriteFilter.ApplyProfile.ApplyUwfProfilePlugin)),
                (Guid.Parse("06dc0025-b24a-43cb-9ead-10a27e0b30cc"), typeof(Plugin.Device.UnifiedWriteFilter.InstallUnifiedWriteFilter.InstallUnifiedWriteFilterPlugin)),
                (Guid.Parse("f2cdb384-a759-456e-ae83-18abbbdf0726"), typeof(Plugin.Device.UnifiedWriteFilter.DisableUnifiedWriteFilter.DisableUnifiedWriteFilterPlugin)),
                (Guid.Parse("37bccd65-bedc-42fd-bb23-e9010a230f5d"), typeof(Plugin.Device.UnifiedWriteFilter.UwfStatus.UWFStatusPlugin)));

            foreach (var menuType in new[] { MenuType.Device, MenuType.DeviceCollection })
            {
                services.CreateMenu("Kiosk Manager", typeof(Resources), nameof(Resources.KM16x16), menuType)
                    .AddPlugins(
                        typeof(Plugin.Device.KioskManager.ApplyProfile.ApplyProfilePlugin),
                        typeof(Plugin.Device.KioskManager.RemoveProfiles.RemoveProfilesPlugin),
                        typeof(Plugin.Device.KioskManager.AppliedProfileStatus.AppliedProfileStatusPlugin))
                    .AddMenu("Unified Write Filter", config => config.AddPlugins(
                        typeof(Plugin.Device.UnifiedWriteFilter.ManageUwfProfiles.UwfManagerPlugin),
                        typeof(Plugin.Device.UnifiedWriteFilter.ApplyProfile.ApplyUwfProfilePlugin),
                        typeof(Plugin.Device.UnifiedWriteFilter.InstallUnifiedWriteFilter.InstallUnifiedWriteFilterPlugin),
                        typeof(Plugin.Device.UnifiedWriteFilter.DisableUnifiedWriteFilter.DisableUnifiedWriteFilterPlugin),
                        typeof(Plugin.Device.UnifiedWriteFilter.UwfStatus.UWFStatusPlugin)));
            }

            AddKioskManagerServerPlugins(services);
        }

        /// <summary>
        /// The server plugins and the profile stores and migrator they use (no console tool: these run without WPF).
        /// </summary>
        public static void AddKioskManagerServerPlugins(IServiceCollection services)
        {
            services.AddKioskManagerPlugins();

            services.AddDbContext<KioskManagerContext>();
            services.AddDbContext<UnifiedWriteFilterContext>();
            services.AddScoped<IDbMigrator, KioskManagerUwfDbMigrator>();

            services.AddScoped<IKioskManagerProfileProvider, KioskManagerProfileProvider>();
            services.AddScoped<IUwfProfileProvider, UwfProfileProvider>();

            services.AddHttpClient<RmsHttpClient>("KioskManagerRmsHttpClient", (provider, client) =>
            {
                if (Uri.TryCreate(provider.GetRequiredService<IObvilixServerUrlProvider>().GetServerUri(), UriKind.Absolute, out var baseAddress))
                {
                    client.BaseAddress = baseAddress;
                }
            }).ConfigurePrimaryHttpMessageHandler(() => new HttpClientHandler
            {
                UseDefaultCredentials = true,
            });
        }
    }
}
