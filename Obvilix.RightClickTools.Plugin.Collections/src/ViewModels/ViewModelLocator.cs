/*
 * Resolves the window's view model from the shared static service provider on every read.
 * GetRequiredService throws when no implementation is registered. Whether each read returns a new
 * instance depends on how the interface was registered.
 */
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Entry;

namespace Obvilix.RightClickTools.Plugin.Collections.ViewModels
{
    public static class ViewModelLocator
    {
        public static ICollection_AddRemoveResourcesViewModel Collection_AddRemoveResourcesViewModel =>
            StaticEntryPoint.ServiceProvider.GetRequiredService<ICollection_AddRemoveResourcesViewModel>();
    }
}
