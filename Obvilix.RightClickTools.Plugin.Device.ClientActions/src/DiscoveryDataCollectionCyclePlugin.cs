/*
 * Sends the "DiscoveryDataCollectionCycle" command through the shared base Execute after asking,
 * in a modal Yes/No message box, whether a full cycle is wanted. Any result other than Yes gives
 * false. The flag is copied into each device's "FullUpdate" entry, and nothing else in the base
 * class reads it.
 */
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.RightClickTools.Plugin.Device.ClientActions
{
    public class DiscoveryDataCollectionCyclePlugin : ClientActionsBasePlugin
    {
        public override string DisplayName => "Discovery Data Collection Cycle";

        public string Id => "e91417ea-892e-449b-bba2-bbc2ae72749d";

        public DiscoveryDataCollectionCyclePlugin(IPluginServiceProvider<DiscoveryDataCollectionCyclePlugin> serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities, "DiscoveryDataCollectionCycle")
        {
        }

        public override Task Execute(InputParameters parameters)
        {
            MessageBoxResult result = MessageBox.Show("Do you want to perform a full Discovery Data Collection Cycle?", "Full Discovery Data Collection Cycle?", MessageBoxButton.YesNo);
            bool full = (result == MessageBoxResult.Yes);
            return Execute(parameters, DisplayName, full);
        }
    }
}
