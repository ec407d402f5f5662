/*
 * Declares the Autopilot actions of the MicrosoftGraph plugin: removing a device, changing its
 * group tag and registering it. Each action identifies the device by serial number and takes a
 * clientId and tenantId pair, the same pair IGraphServiceClientProvider accepts. All three need a
 * ClientServer licence. Each completes as a bare Task, so a caller sees success only as
 * completion, with no result.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions
{
    [Plugin("MicrosoftGraph")]
    public interface IAutopilotPlugin : IObvilixServerPluginInterface
    {
        [Action(Core.Licensing.DataStructures.LicenseType.ClientServer, Name = Actions.RemoveDeviceFromAutopilot)]
        Task RemoveDeviceFromAutopilotAsync(
            [InputParameter(Parameters.ClientId)] string clientId,
            [InputParameter(Parameters.TenantId)] string tenantId,
            [InputParameter(Parameters.SerialNumber)] string serialNumber);

        [Action(Core.Licensing.DataStructures.LicenseType.ClientServer, Name = Actions.UpdateGroupTagInAutopilot)]
        Task UpdateAutopilotDeviceGroupTagAsync(
            [InputParameter(Parameters.ClientId)] string clientId,
            [InputParameter(Parameters.TenantId)] string tenantId,
            [InputParameter(Parameters.SerialNumber)] string serialNumber,
            [InputParameter(Parameters.GroupTag)] string groupTag);

        /// <summary>
        /// Registration also needs the device hardware hash, and the group tag is supplied at
        /// registration time as well.
        /// </summary>
        [Action(Core.Licensing.DataStructures.LicenseType.ClientServer, Name = Actions.RegisterDeviceInAutopilot)]
        Task RegisterDeviceInAutopilotAsync(
            [InputParameter(Parameters.ClientId)] string clientId,
            [InputParameter(Parameters.TenantId)] string tenantId,
            [InputParameter(Parameters.SerialNumber)] string serialNumber,
            [InputParameter(Parameters.HardwareHash)] string hardwareHash,
            [InputParameter(Parameters.GroupTag)] string groupTag);
    }
}
