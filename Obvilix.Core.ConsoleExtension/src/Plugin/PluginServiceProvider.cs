/*
 * Bundles the services a plugin uses (client factory, logger, message boxes, permissions,
 * executor, settings, UI dispatcher and windows) into one object handed to plugin constructors.
 * Every value is set once in the constructor and has a private setter. The generic form takes a
 * logger typed for the plugin class, so log entries carry that plugin's category. It exposes that
 * logger both as ILogger<T> and, through an explicit interface member, as the plain ILogger.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Services.Settings;
using Obvilix.Core.ConsoleExtension.Shared.UI.ObvilixMessageBox;

namespace Obvilix.Core.ConsoleExtension.Plugin
{
    /// <summary>
    /// Non-generic variant; its logger is categorized under this provider class rather than under a
    /// plugin.
    /// </summary>
    class PluginServiceProvider : IPluginServiceProvider
    {
        /// <summary>
        /// Stores each dependency as given with no null checks, so a missing service surfaces only
        /// when a plugin uses it.
        /// </summary>
        public PluginServiceProvider(IObvilixClientFactory clientFactory, ILogger<PluginServiceProvider> logger, IMessageBoxService messageBoxService, IPermissionService permissionService, IPluginExecutor pluginExecutor, ISettingProvider settingProvider, IUiDispatcher uiDispatcher, IWindowService windowService)
        {
            PermissionService = permissionService;
            Logger = logger;
            MessageBoxService = messageBoxService;
            PluginExecutor = pluginExecutor;
            WindowService = windowService;
            ClientFactory = clientFactory;
            UiDispatcher = uiDispatcher;
            SettingProvider = settingProvider;
        }

        public IObvilixClientFactory ClientFactory { get; private set; }

        public ILogger Logger { get; private set; }

        public IMessageBoxService MessageBoxService { get; private set; }

        public IPermissionService PermissionService { get; private set; }

        public IPluginExecutor PluginExecutor { get; private set; }

        public ISettingProvider SettingProvider { get; private set; }

        public IUiDispatcher UiDispatcher { get; private set; }

        public IWindowService WindowService { get; private set; }
    }

    /// <summary>
    /// Implements both interfaces, so a plugin that takes IPluginServiceProvider&lt;T&gt; can pass
    /// the same instance to base classes that expect the non-generic interface.
    /// </summary>
    class PluginServiceProvider<T> : IPluginServiceProvider<T>, IPluginServiceProvider where T : IPlugin
    {
        public PluginServiceProvider(IObvilixClientFactory clientFactory, ILogger<T> logger, IMessageBoxService messageBoxService, IPermissionService permissionService, IPluginExecutor pluginExecutor, ISettingProvider settingProvider, IUiDispatcher uiDispatcher, IWindowService windowService)
        {
            PermissionService = permissionService;
            Logger = logger;
            MessageBoxService = messageBoxService;
            PluginExecutor = pluginExecutor;
            WindowService = windowService;
            ClientFactory = clientFactory;
            UiDispatcher = uiDispatcher;
            SettingProvider = settingProvider;
        }

        public IObvilixClientFactory ClientFactory { get; private set; }

        public ILogger<T> Logger { get; private set; }

        /// <summary>
        /// Returns the typed logger, so a base class such as DeviceBasePlugin logs under the
        /// plugin's own category.
        /// </summary>
        ILogger IPluginServiceProvider.Logger => Logger;

        public IMessageBoxService MessageBoxService { get; private set; }

        public IPermissionService PermissionService { get; private set; }

        public IPluginExecutor PluginExecutor { get; private set; }

        public ISettingProvider SettingProvider { get; private set; }

        public IWindowService WindowService { get; private set; }

        public IUiDispatcher UiDispatcher { get; private set; }
    }
}
