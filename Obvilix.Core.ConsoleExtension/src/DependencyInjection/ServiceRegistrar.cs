using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Common.Diagnostics;
using Obvilix.Core.Common.Entry;
using Obvilix.Core.ConsoleExtension.Plugin.About;
using Obvilix.Core.ConsoleExtension.Plugin.Configure;
using Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.ConfigMgr;
using Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.General;
using Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.Licensing;
using Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.Sql;
using Obvilix.Core.ConsoleExtension.Plugin.Testing;
using Obvilix.Core.ConsoleExtension.Plugin.Testing.TabbedViewTest;
using Obvilix.Core.ConsoleExtension.Plugins.Builder;
using Obvilix.Core.ConsoleExtension.Plugins.Runner;
using Obvilix.Core.ConsoleExtension.Services.Settings;
using System;
using System.Diagnostics.CodeAnalysis;
using Obvilix.Core.ConsoleExtension.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Menu;
using Obvilix.Core.ConsoleExtension.Node.TestNode;
using Obvilix.Core.ConsoleExtension.Properties;

namespace Obvilix.Core.ConsoleExtension.DependencyInjection
{
    /// <summary>
    /// A service registrar for the Client Core plugin.
    /// </summary>
    public class ServiceRegistrar : IServiceRegistrar
    {
        private const string Obvilix16x16IconName = "RC_16x16";

        /// <inheritdoc/>
        public void RegisterServices(IServiceCollection serviceCollection, IConfiguration configuration)
        {
            // Configure
            serviceCollection.AddTransient<IConfigurePluginViewModel, ConfigurePluginViewModel>();

            serviceCollection.AddConfigurationPage<CoreSettings, GeneralView, IGeneralViewModel, GeneralViewModel>(
                "General",
                configuration);

            serviceCollection.AddConfigurationPage<CoreSettings, LicensingView, ILicensingViewModel, LicensingViewModel>(
                "Licensing",
                configuration);

            bool configMgrEnabled = !string.IsNullOrEmpty(configuration["SMS_ADMIN_UI_PATH"]);
            serviceCollection.AddConfigurationPage<ConfigMgrSiteConfiguration, ConfigMgrSiteConfigurationView, IConfigMgrSiteConfigurationViewModel, ConfigMgrSiteConfigurationViewModel>(
                "ConfigMgr",
                configuration,
                false,
                configMgrEnabled);

            serviceCollection.AddConfigurationPage<SqlView, ISqlViewModel, SqlViewModel>(
                "SQL",
                true);

            serviceCollection.AddPlugins((Guid.Parse("cd1f3a92-72f0-41d3-8fed-4f2c4ea980d5"), typeof(BuilderPlugin)), (Guid.Parse("f088576f-cbc5-46e8-a15b-50f166ac6c9a"), typeof(RunnerPlugin)));

            AddDeviceMenus(serviceCollection);
            AddDeviceCollectionMenus(serviceCollection);
            AddDevicesNodeMenus(serviceCollection);
            AddUserMenus(serviceCollection);
            AddUsersNodeMenus(serviceCollection);

            if (EnvironmentHelper.Instance.IsDebug)
            {
                serviceCollection.CreateNode(rootDisplayName: "Core Test 1", description: "Core Test 1", Guid.Parse("b0cb4996-b7e5-4a8a-8aff-559cb8e5871d"), typeof(CoreTestNode1), typeof(Resources), Obvilix16x16IconName);
                serviceCollection.CreateNode(rootDisplayName: "Core Test 2", description: "Core Test 2", Guid.Parse("eb3e2951-7a35-4596-8f38-77df10ad4817"), typeof(CoreTestNode2), typeof(Resources), Obvilix16x16IconName);
            }
        }

        /// <summary>
        /// Adds device node's menu items
        /// </summary>
        /// <param name="services">The service collection.</param>
        private static void AddDeviceMenus(IServiceCollection services)
        {
            services.CreateMenu(
                rootDisplayName: "Obvilix Automation",
                iconResourceType: typeof(Resources),
                iconResourceName: "ObvilixAutomation",
                menuType: MenuType.Device,
                visibility: MenuItemVisibility.NestedTools | MenuItemVisibility.Console
            ).AddPlugins(
                MenuItemVisibility.Console,
                MenuType.Device.ToString(),
                typeof(BuilderPlugin)
            ).AddPlugins(
                MenuType.Device.ToString(),
                typeof(RunnerPlugin)
            );

            if (EnvironmentHelper.Instance.IsDebug)
            {
                services.CreateMenu(
                    rootDisplayName: "Obvilix Core Test",
                    iconResourceType: typeof(Resources),
                    iconResourceName: Obvilix16x16IconName,
                    menuType: MenuType.Device,
                    visibility: MenuItemVisibility.NestedTools | MenuItemVisibility.Console
                    ).AddMenu(
                        displayName: "Submenu 1",
                        configure: (config) =>
                        {
                            config.AddMenu("Nested Submenu", (nestedConfig) =>
                            {
                                nestedConfig.AddPlugins(
                                    [typeof(EchoParamsTestPlugin),
                                    typeof(NoPermissionsTestPlugin),
                                    typeof(TabbedViewTestPlugin)]);
                            });
                            config.AddPlugins(
                                    typeof(AboutPlugin)
                                );
                        }).AddSeparator()
                          .AddMenu(
                        displayName: "Empty Menu",
                        configure: (_) => { }
                    ).AddMenu(
                        displayName: "Submenu Test with Plugin Icons",
                        configure: (config) =>
                        {
                            config.AddPluginsWithIcon(
                                metadata: "Metadata",
                                iconResourceType: typeof(Resources),
                                pluginTypeWithIcon: new() { { "RC_16px", typeof(AboutPlugin) }, { Obvilix16x16IconName, typeof(EchoParamsTestPlugin) } }
                            );
                        }
                    ).AddMenu(
                        displayName: "Submenu 2",
                        configure: (config) =>
                        {
                            config.AddPlugins(
                                typeof(TabbedViewTestPlugin)
                            );
                            config.AddSeparator();
                            config.AddPlugins(
                                    typeof(AboutPlugin),
                                    typeof(EchoParamsTestPlugin),
                                    typeof(NoPermissionsTestPlugin)
                                );
                        }
                    ).AddPluginsWithIcon(
                        metadata: "Metadata",
                        iconResourceType: typeof(Resources),
                        pluginTypeWithIcon: new() { { "RC_16px", typeof(AboutPlugin) }, { "RC_16px1", typeof(EchoParamsTestPlugin) }, { "RC_16px2", typeof(NoPermissionsTestPlugin) }, { "RC_16px3", typeof(TabbedViewTestPlugin) }, { "RC_16px4", typeof(TwoGridTestPlugin) } }
                    );
            }
        }

        /// <summary>
        /// Adds device collection node's menu items
        /// </summary>
        /// <param name="services">The service collection.</param>
        private static void AddDeviceCollectionMenus(IServiceCollection services)
        {
            if (EnvironmentHelper.Instance.IsDebug)
            {
                services.CreateMenu(
                rootDisplayName: "Obvilix Core Test",
                iconResourceType: typeof(Resources),
                iconResourceName: Obvilix16x16IconName,
                menuType: MenuType.DeviceCollection,
                visibility: MenuItemVisibility.NestedTools | MenuItemVisibility.Console
            ).AddPlugins(typeof(DeviceCollectionTestPlugin));
            }
        }
        /// <summary>
        /// Adds devices node's menu items
        /// </summary>
        /// <param name="services">The service collection.</param>
        private static void AddDevicesNodeMenus(IServiceCollection services)
        {
            services.CreateMenu(
                rootDisplayName: "Obvilix Automation",
                iconResourceType: typeof(Resources),
                iconResourceName: "ObvilixAutomation",
                menuType: MenuType.DevicesNode,
                visibility: MenuItemVisibility.NestedTools | MenuItemVisibility.Console
            ).AddPlugins(
                MenuType.DevicesNode.ToString(),
                typeof(BuilderPlugin),
                typeof(RunnerPlugin)
            );
        }

        /// <summary>
        /// Adds user node's menu items
        /// </summary>
        /// <param name="services">The service collection.</param>
        private static void AddUserMenus(IServiceCollection services)
        {
            services.CreateMenu(
                rootDisplayName: "Obvilix Automation",
                iconResourceType: typeof(Resources),
                iconResourceName: "ObvilixAutomation",
                menuType: MenuType.User,
                visibility: MenuItemVisibility.NestedTools | MenuItemVisibility.Console
            ).AddPlugins(
                MenuType.User.ToString(),
                typeof(BuilderPlugin),
                typeof(RunnerPlugin)
            );
        }
        /// <summary>
        /// Adds users node's menu items
        /// </summary>
        /// <param name="services">The service collection.</param>
        private static void AddUsersNodeMenus(IServiceCollection services)
        {
            services.CreateMenu(
                rootDisplayName: "Obvilix Automation",
                iconResourceType: typeof(Resources),
                iconResourceName: "ObvilixAutomation",
                menuType: MenuType.UsersNode,
                visibility: MenuItemVisibility.NestedTools | MenuItemVisibility.Console
            ).AddPlugins(
                MenuType.UsersNode.ToString(),
                typeof(BuilderPlugin),
                typeof(RunnerPlugin)
            );
        }
    }
}
