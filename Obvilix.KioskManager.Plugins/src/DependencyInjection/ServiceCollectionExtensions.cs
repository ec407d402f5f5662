/*
 * Registers the kiosk manager's services on an IServiceCollection: a data store directory provider
 * plus two plugins, each bound to its own interface through AddPlugin.
 */
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.DependencyInjection;
using Obvilix.KioskManager.Plugins.KioskManager;
using Obvilix.KioskManager.Plugins.KioskManager.Abstractions;
using Obvilix.KioskManager.Plugins.Services;
using Obvilix.KioskManager.Plugins.UnifiedWriteFilter;
using Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions;

namespace Obvilix.KioskManager.Plugins.DependencyInjection
{
    public static class ServiceCollectionExtensions
    {
        public static void AddKioskManagerPlugins(this IServiceCollection services)
        {
            // As a singleton, every resolution of IDataStoreDirectory from the built provider
            // returns the same DataStoreDirectory instance.
            services.AddSingleton<IDataStoreDirectory, DataStoreDirectory>();
            services.AddPlugin<IKioskManagerPlugin, KioskManagerPlugin>();
            services.AddPlugin<IUnifiedWriteFilterPlugin, UnifiedWriteFilterPlugin>();
        }
    }
}
