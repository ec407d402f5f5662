/*
 * Sends the "MachinePolicyRetrievalandEvaluationCycle" command, with its lowercase "and", through
 * the shared base Execute, with full fixed at false and no prompt. The same string is also the key
 * that UserHasPermission passes to the permission service.
 */
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;

namespace Obvilix.RightClickTools.Plugin.Device.ClientActions
{
    public class MachinePolicyRetrievalAndEvaluationCyclePlugin : ClientActionsBasePlugin
    {
        public MachinePolicyRetrievalAndEvaluationCyclePlugin(IPluginServiceProvider<MachinePolicyRetrievalAndEvaluationCyclePlugin> serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities, "MachinePolicyRetrievalandEvaluationCycle")
        {

        }

        public string Id => "cc4f45e4-5055-401f-a7b6-7582edc4c2bf";

        public override string DisplayName => "Machine Policy Retrieval and Evaluation Cycle";

        public override Task Execute(InputParameters parameters)
        {
            return Execute(parameters, DisplayName, false);
        }
    }
}
