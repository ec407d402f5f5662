/*
 * Runs "SoftwareUpdatesDeploymentEvaluationCycle" through the shared base Execute with full always
 * false and no prompt. Its name resembles the two commands that add the upgrade banner to the
 * multi-device grid, but the base class compares exact strings, so this command gets no banner.
 */
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;

namespace Obvilix.RightClickTools.Plugin.Device.ClientActions
{
    public class SoftwareUpdatesDeploymentEvaluationCyclePlugin : ClientActionsBasePlugin
    {
        public SoftwareUpdatesDeploymentEvaluationCyclePlugin(IPluginServiceProvider<SoftwareUpdatesDeploymentEvaluationCyclePlugin> serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities, "SoftwareUpdatesDeploymentEvaluationCycle")
        {

        }

        public string Id => "858e363d-759d-4774-a3c9-8bb8a2bc2838";

        public override string DisplayName => "Software Updates Deployment Evaluation Cycle";

        public override Task Execute(InputParameters parameters)
        {
            return Execute(parameters, DisplayName, false);
        }
    }
}
