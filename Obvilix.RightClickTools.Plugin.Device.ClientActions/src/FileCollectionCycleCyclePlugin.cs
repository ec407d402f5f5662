/*
 * Asks the user in a Yes/No message box whether to run a full File Collection Cycle, then passes
 * the answer as the full flag to the shared base Execute with the "FileCollectionCycle" command.
 * Only a Yes answer sets full to true, and the base class copies it into every device's
 * "FullUpdate" entry.
 */
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;

namespace Obvilix.RightClickTools.Plugin.Device.ClientActions
{
    public class FileCollectionCycleCyclePlugin : ClientActionsBasePlugin
    {
        public override string DisplayName => "File Collection Cycle";

        public string Id => "b49015d4-ea53-4357-987b-81eeba9402ec";

        public FileCollectionCycleCyclePlugin(IPluginServiceProvider<FileCollectionCycleCyclePlugin> serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities, "FileCollectionCycle")
        {
        }

        public override Task Execute(InputParameters parameters)
        {
            MessageBoxResult result = MessageBox.Show("Do you want to perform a full File Collection Cycle?", "Full File Collection Cycle?", MessageBoxButton.YesNo);
            bool full = (result == MessageBoxResult.Yes);
            return Execute(parameters, DisplayName, full);
        }
    }
}
