/*
 * Shared base for plugin executors. It holds the loader, logging, analytics and UI dispatcher for
 * subclasses, and defines the Start/Shutdown contract they implement. IsLicensedAndHasPermissions
 * is the gate a subclass calls before running a plugin. It first checks the license inside an
 * error-handling wrapper, and shows the first-run license prompt when no license is found. It then
 * checks the tool permission for the plugin id, telling the user through a message box when the
 * permission is missing.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvilix.Analytics;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Plugin.FirstRun;
using Obvilix.Core.ConsoleExtension.Services.Licensing;
using Obvilix.Core.ConsoleExtension.Shared;
using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Services
{
    public abstract class PluginExecutorBase : IPluginExecutor
    {
        protected readonly IPluginLoader _loader;
        protected readonly IAnalyticsClient<IPluginExecutor> _analyticsClient;
        protected readonly ILogger _logger;

        private readonly IToolPermissionCache _toolPermissionCache;
        private readonly IServiceScopeFactory _serviceScopeFactory;

        protected readonly IUiDispatcher _uiDispatcher;
        private readonly IErrorHandlingExecutor _executor;
        public abstract Task Start(System.Guid plugin, InputParameters inputs);
        public abstract Task Start<T>(InputParameters inputs) where T : IPlugin;
        public abstract Task Start(System.Type plugin, InputParameters inputs);
        public abstract void Shutdown();

        protected PluginExecutorBase(IPluginLoader loader
            , IAnalyticsClient<IPluginExecutor> analyticsClient
            , ILogger<IPluginExecutor> logger
            , IToolPermissionCache toolPermissionCache
            , IServiceScopeFactory serviceScopeFactory
            , IErrorHandlingExecutor executor
            , IUiDispatcher uiDispatcher)
        {
            _loader = loader;
            _analyticsClient = analyticsClient;
            _logger = logger;
            _toolPermissionCache = toolPermissionCache;
            _serviceScopeFactory = serviceScopeFactory;
            _uiDispatcher = uiDispatcher;
            _executor = executor;
        }

        /// <summary>
        /// Returns true only when the license check ran without failing, a license was found, and
        /// the permission check passed. Otherwise it shows the relevant UI and returns false.
        /// </summary>
        protected async Task<bool> IsLicensedAndHasPermissions(IPlugin plugin, System.Guid pluginId, InputParameters inputs)
        {
            bool isLicensed = false;
            // The executor reports whether the delegate completed. If the delegate throws, this is
            // false and isLicensed keeps whatever value it had reached, which stops the gate
            // below.
            bool licenseCheckCompletedSuccessfully = await _executor.ExecuteAsync(async () =>
            {
                // The license provider is resolved from a fresh scope, and the scope is disposed
                // once the check and any prompt have finished.
                using (var scope = _serviceScopeFactory.CreateScope())
                {
                    isLicensed = await scope.ServiceProvider.GetService<Obvilix.Core.Licensing.DataStructures.ILicenseProvider>().IsLicensed();
                    if (!isLicensed)
                    {
                        _logger?.LogDebug("Valid license not found - launching license prompt");
                        // The first-run prompt runs on the UI thread with the same inputs.
                        // isLicensed is not checked again afterward, so this call still returns
                        // false even if the user licenses the product in the prompt.
                        var frPlugin = _loader.Get<FirstRunPlugin>();                        
                        await _uiDispatcher.InvokeAsync(async () =>
                        {
                            await frPlugin.Plugin.Execute(inputs);
                        });
                    }
                }
            }, this);

            // Stops before the permission lookup, so an unlicensed user sees only the license
            // prompt, not a permission error as well.
            if (!isLicensed || !licenseCheckCompletedSuccessfully)
            {
                return false;
            }

            bool hasPermissions = await _toolPermissionCache.HasPermissionAsync(pluginId);
            if (!hasPermissions)
            {
                await _uiDispatcher.InvokeAsync(() =>
                {                
                    MessageBox.Show("Insufficient Permission to run " + plugin.DisplayName, "Error", MessageBoxButton.OK, MessageBoxImage.Error);                    
                });

                
                _analyticsClient.TrackEvent("Insufficient Permission", plugin.DisplayName, new Dictionary<string, string>());
            }
            // Both license conditions are already true here, so this equals hasPermissions.
            return isLicensed && licenseCheckCompletedSuccessfully && hasPermissions;
        }
    }
}
