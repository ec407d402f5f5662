/*
 * Prompts with a Yes/No message box before each run and sends "HardwareInventoryCycle" through the
 * shared base Execute. The box is shown before any device row is read, so it appears even when no
 * row yields a computer name. Only Yes makes full true, which becomes each device's "FullUpdate"
 * value.
 */
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;

namespace Obvilix.RightClickTools.Plugin.Device.ClientActions
{
    public class HardwareInventoryCyclePlugin : ClientActionsBasePlugin
    {
        public HardwareInventoryCyclePlugin(IPluginServiceProvider<HardwareInventoryCyclePlugin> serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities, "HardwareInventoryCycle")
        {

        }

        public string Id => "a9e88d96-544f-454a-94d6-dc12fc522e09";

        public override string DisplayName => "Hardware Inventory Cycle";

        public override Task Execute(InputParameters parameters)
        {
            MessageBoxResult result = MessageBox.Show("Do you want to perform a full Hardware Inventory Cycle?", "Full Hardware Inventory Cycle?", MessageBoxButton.YesNo);
            bool full = (result == MessageBoxResult.Yes);
            return Execute(parameters, DisplayName, full);
        }
    }
}
