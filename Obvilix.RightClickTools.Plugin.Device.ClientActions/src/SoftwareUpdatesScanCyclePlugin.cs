/*
 * Runs "SoftwareUpdatesScanCycle" through the shared base Execute with full always false and no
 * prompt. It is one of the two command strings for which the base class adds banner text and an
 * upgrade link to the multi-device results grid.
 */
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;

namespace Obvilix.RightClickTools.Plugin.Device.ClientActions
{
    public class SoftwareUpdatesScanCyclePlugin : ClientActionsBasePlugin
    {
        public SoftwareUpdatesScanCyclePlugin(IPluginServiceProvider<SoftwareUpdatesScanCyclePlugin> serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities, "SoftwareUpdatesScanCycle")
        {

        }

        public string Id => "9b958c52-38bd-4aba-913b-64b7fd81abb7";

        public override string DisplayName => "Software Updates Scan Cycle";

        public override Task Execute(InputParameters parameters)
        {
            return Execute(parameters, DisplayName, false);
        }
    }
}
