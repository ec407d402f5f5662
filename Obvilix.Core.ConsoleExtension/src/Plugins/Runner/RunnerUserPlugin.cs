/*
 * Defines a runner plugin variant with its own fixed identifier and display name. It passes all of
 * its dependencies, and each Execute call, straight to RunnerPlugin.
 */
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Plugins.Runner.RunActionPage;
using Obvilix.Core.ConsoleExtension.Plugins.Runner.TabResults;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Threading.Tasks;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner
{
    internal class RunnerUserPlugin : RunnerPlugin
    {
        /// <summary>
        /// PluginId reads this static field on every access, so all instances report the same
        /// identifier.
        /// </summary>
        public static string PluginID = "83e59534-6a5f-4910-a94e-7a1ea792b977";

        public override string DisplayName => "Obvilix Runner User";
        public override string PluginId => PluginID;

        /// <summary>
        /// The base constructor takes the first three arguments by name and the rest by position.
        /// In that positional list the multi-device logger comes before the run-action logger,
        /// which differs from the order of this constructor's parameters.
        /// </summary>
        public RunnerUserPlugin(IPluginServiceProvider<RunnerPlugin> serviceProvider, IDeviceUtilities deviceUtilities,
            IObvilixServerUrlProvider urlProvider, IUiDispatcher uiDispatcher, Microsoft.Extensions.Logging.ILogger<RunActionController> runActionLogger
            , Microsoft.Extensions.Logging.ILogger<MultiDevice_ViewModel> multiDeviceLogger, Microsoft.Extensions.Logging.ILogger<TabbedResultsViewModel> tabbedResultsLogger
            , Microsoft.Extensions.Logging.ILogger<SelectActionPage.SelectActionViewModel> selectionLogger) :
            base(pluginServiceProvider: serviceProvider, deviceUtilities: deviceUtilities, urlProvider: urlProvider,
                uiDispatcher, multiDeviceLogger, runActionLogger, tabbedResultsLogger, selectionLogger)
        {
        }

        /// <summary>
        /// Forwards the parameters to the base Execute and returns its task unchanged, adding no
        /// work of its own.
        /// </summary>
        public Task Execute(InputParameters parameters)
        {
            return base.Execute(parameters);
        }
    }
}
