/*
 * Device variant of the two-grid results view model. Its only difference from the base is that the
 * context menu argument must be an IDeviceContextMenuViewModel. All five dependencies are
 * forwarded unchanged to the base constructor. The logger is typed to ITwoGridResultsViewModel, so
 * it shares the base interface's logger category.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults
{
    internal class TwoGridResultsDeviceViewModel : TwoGridResultsViewModel, ITwoGridResultsDeviceViewModel
    {
        public TwoGridResultsDeviceViewModel(
            IObvilixClient client,
            IPluginExecutor pluginExecutor,
            IDeviceContextMenuViewModel contextMenuViewModel,
            IObvilixAdService adService,
            ILogger<ITwoGridResultsViewModel> logger) : base(
                client,
                pluginExecutor,
                contextMenuViewModel,
                adService,
                logger)
        { }
    }
}
