/*
 * Gives XAML static access to view models held in the dependency injection container. Each
 * property queries StaticEntryPoint.ServiceProvider on every read, so the provider must exist
 * before any view binds to these. Whether two reads share an instance depends on each service's
 * registered lifetime.
 */
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Entry;
using Obvilix.Core.ConsoleExtension.Node.TestNode;
using Obvilix.Core.ConsoleExtension.Plugin.DeploymentLauncher;
using Obvilix.Core.ConsoleExtension.Plugin.TaskScheduler;
using Obvilix.Core.ConsoleExtension.Shared.UI.ProgressNotification;
using Obvilix.Core.ConsoleExtension.Shared.UI.StateLauncher;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;

namespace Obvilix.Core.ConsoleExtension.Shared.UI
{
    internal static class ViewModelLocator
    {
        /// <summary>
        /// GetRequiredService throws when the interface is not registered, rather than returning
        /// null.
        /// </summary>
        public static ICoreTestNodeViewModel CoreNodeTestViewModel => StaticEntryPoint.ServiceProvider.GetRequiredService<ICoreTestNodeViewModel>();

        public static IDataGridViewModel DataGridViewModel => StaticEntryPoint.ServiceProvider.GetRequiredService<IDataGridViewModel>();

        public static IProgressNotificationViewModel ProgressNotificationViewModel => StaticEntryPoint.ServiceProvider.GetRequiredService<IProgressNotificationViewModel>();

        public static IStateLauncherViewModel<DeploymentLauncherPlugin.Deployment> StateLauncherViewModel => StaticEntryPoint.ServiceProvider.GetRequiredService<IStateLauncherViewModel<DeploymentLauncherPlugin.Deployment>>();

        public static ITabbedResultsViewModel TabbedResultsViewModel => StaticEntryPoint.ServiceProvider.GetRequiredService<ITabbedResultsViewModel>();

        public static ITaskResultDetailsViewModel TaskResultDetailsViewModel => StaticEntryPoint.ServiceProvider.GetRequiredService<ITaskResultDetailsViewModel>();

        /// <summary>
        /// Resolves the device-specific interface but exposes it as the general two-grid interface.
        /// </summary>
        public static ITwoGridResultsViewModel TwoGridResultsDeviceViewModel => StaticEntryPoint.ServiceProvider.GetRequiredService<ITwoGridResultsDeviceViewModel>();
    }
}
