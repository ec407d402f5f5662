/*
 * Runs "SoftwareMeteringUsageReportCycle" on the selected devices through the shared base Execute,
 * never prompting and always passing full as false. The same command string is what
 * UserHasPermission checks under the "ConfigMgrClient" plugin.
 */
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.RightClickTools.Plugin.Device.ClientActions
{
    public class SoftwareMeteringUsageReportCyclePlugin : ClientActionsBasePlugin
    {
        public SoftwareMeteringUsageReportCyclePlugin(IPluginServiceProvider<SoftwareMeteringUsageReportCyclePlugin> serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities, "SoftwareMeteringUsageReportCycle")
        {
        }

        public string Id => "1fe18176-9837-4d3f-96f1-689c17f592a5";

        public override string DisplayName => "Software Metering Usage Report Cycle";

        public override Task Execute(InputParameters parameters)
        {
            return Execute(parameters, DisplayName, false);
        }
    }
}
