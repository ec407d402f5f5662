/*
 * Declares the Intune actions of the MicrosoftGraph plugin: deleting a managed device, searching
 * devices, triggering a policy sync and creating a Remote Help passcode. Three actions take a
 * clientId and tenantId pair and need a ClientServer licence. The passcode action instead takes a
 * Graph access token and needs only a Client licence.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions
{
    [Plugin("MicrosoftGraph")]
    public interface IIntunePlugin : IObvilixServerPluginInterface
    {
        [Action(Core.Licensing.DataStructures.LicenseType.ClientServer, Name = Actions.DeleteDeviceFromIntune)]
        Task DeleteDeviceFromIntuneAsync(
            [InputParameter(Parameters.ClientId)] string clientId,
            [InputParameter(Parameters.TenantId)] string tenantId,
            [InputParameter(Parameters.DeviceId)] string deviceId);

        [Action(Core.Licensing.DataStructures.LicenseType.ClientServer, Name = Actions.GetIntuneDevices)]
        IAsyncEnumerable<IntuneDevice> GetIntuneDevicesAsync(
            [InputParameter(Parameters.ClientId)] string clientId,
            [InputParameter(Parameters.TenantId)] string tenantId,
            [InputParameter(Parameters.SearchTerm)] string searchTerm);

        [Action(Core.Licensing.DataStructures.LicenseType.ClientServer, Name = Actions.SyncPolicyFromIntune)]
        Task SyncPolicyFromIntuneAsync(
            [InputParameter(Parameters.ClientId)] string clientId,
            [InputParameter(Parameters.TenantId)] string tenantId,
            [InputParameter(Parameters.DeviceId)] string deviceId);

        [Action(Core.Licensing.DataStructures.LicenseType.Client, Name = Actions.CreateRemoteHelpPasscode)]
        Task<string> CreateRemoteHelpPasscodeAsync(
            [InputParameter(Parameters.MicrosoftGraphAccessToken)] string graphToken,
            [InputParameter(Parameters.DeviceId)] string deviceId);
    }
}
