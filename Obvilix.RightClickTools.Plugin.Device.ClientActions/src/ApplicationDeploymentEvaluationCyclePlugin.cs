/*
 * Binds the "ApplicationDeploymentEvaluationCycle" command string to a display name and passes
 * every run to the shared base Execute with full set to false, so the user is never asked about a
 * full cycle. Because of this exact command string, the base class also adds banner text and an
 * upgrade link to the multi-device results grid.
 */
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Core.DataStructures;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Device.ClientActions
{
    public class ApplicationDeploymentEvaluationCyclePlugin : ClientActionsBasePlugin
    {
        public override string DisplayName => "Application Deployment Evaluation Cycle";

        public string Id => "9352984e-eedb-4a1c-adf0-e3459fa891e2";

        public ApplicationDeploymentEvaluationCyclePlugin(IPluginServiceProvider<ApplicationDeploymentEvaluationCyclePlugin> serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities, "ApplicationDeploymentEvaluationCycle")
        {
        }

        public override Task Execute(InputParameters parameters)
        {
            return Execute(parameters, DisplayName, false);
        }
    }
}
