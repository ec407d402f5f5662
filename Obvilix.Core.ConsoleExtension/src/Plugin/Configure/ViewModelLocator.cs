/*
 * Resolves each page's view model from the static entry point's service provider on every property
 * read, with no caching. GeneralViewModel and LicensingViewModel resolve from a new scope per
 * read, so scoped registrations yield a fresh instance each time. The others resolve from the root
 * provider. GetRequiredService throws if an interface is not registered.
 */
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.ConfigMgr;
using Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.General;
using Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.Licensing;
using Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.Sql;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure
{
    static class ViewModelLocator
    {
        public static IConfigurePluginViewModel ConfigurePluginViewModel
            => Entry.StaticEntryPoint.ServiceProvider.GetRequiredService<IConfigurePluginViewModel>();
        public static IGeneralViewModel GeneralViewModel
            => Entry.StaticEntryPoint.ServiceProvider.CreateScope().ServiceProvider.GetRequiredService<IGeneralViewModel>();
        public static ILicensingViewModel LicensingViewModel
            => Entry.StaticEntryPoint.ServiceProvider.CreateScope().ServiceProvider.GetRequiredService<ILicensingViewModel>();
        public static ISqlViewModel SqlViewModel
            => Entry.StaticEntryPoint.ServiceProvider.GetRequiredService<ISqlViewModel>();
        public static IConfigMgrSiteConfigurationViewModel ConfigMgrSiteConfigurationViewModel
            => Entry.StaticEntryPoint.ServiceProvider.GetRequiredService<IConfigMgrSiteConfigurationViewModel>();
    }
}
