/*
 * Prompts with a Yes/No message box for a full Software Inventory Cycle, then runs
 * "SoftwareInventoryCycle" through the shared base Execute with the answer as the full flag. The
 * box blocks the calling thread until it is answered, so no device work starts before the user
 * chooses.
 */
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.RightClickTools.Plugin.Device.ClientActions
{
    public class SoftwareInventoryCyclePlugin : ClientActionsBasePlugin
    {
        public SoftwareInventoryCyclePlugin(IPluginServiceProvider<SoftwareInventoryCyclePlugin> serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities, "SoftwareInventoryCycle")
        {

        }

        public string Id => "2978e56b-c889-4190-9926-f491f972db8f";

        public override string DisplayName => "Software Inventory Cycle";

        public override Task Execute(InputParameters parameters)
        {
            MessageBoxResult result = MessageBox.Show("Do you want to perform a full Software Inventory Cycle?", "Full Software Inventory Cycle?", MessageBoxButton.YesNo);
            bool full = (result == MessageBoxResult.Yes);
            return Execute(parameters, DisplayName, full);
        }
    }
}
