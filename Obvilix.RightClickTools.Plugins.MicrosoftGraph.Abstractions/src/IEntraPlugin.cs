/*
 * Declares the Entra ID actions of the MicrosoftGraph plugin: looking up devices and groups,
 * reading a device's group memberships, changing membership, deleting a device and reading its
 * local admin passwords. Every action takes a clientId and tenantId pair and needs a ClientServer
 * licence. Lookups return IAsyncEnumerable so results can be consumed as they arrive, while the
 * password call returns a complete list.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Settings;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions
{
    [Plugin("MicrosoftGraph")]
    [Setting(Name = Parameters.LapsSearchEntraId, DefaultValue = "True", Type = SettingType.Boolean)]
    public interface IEntraPlugin : IObvilixServerPluginInterface
    {
        [Action(Core.Licensing.DataStructures.LicenseType.ClientServer, Name = Actions.GetDeviceGroupMemberships)]
        IAsyncEnumerable<EntraGroup> GetDeviceGroupMembershipsAsync(
            [InputParameter(Parameters.ClientId)] string clientId,
            [InputParameter(Parameters.TenantId)] string tenantId,
            [InputParameter(Parameters.DeviceId)] string deviceId);

        [Action(Core.Licensing.DataStructures.LicenseType.ClientServer, Name = Actions.GetEntraGroups)]
        IAsyncEnumerable<EntraGroup> GetEntraGroupsAsync(
            [InputParameter(Parameters.ClientId)] string clientId,
            [InputParameter(Parameters.TenantId)] string tenantId,
            [InputParameter("Name")] string searchTerm = null);

        [Action(Core.Licensing.DataStructures.LicenseType.ClientServer, Name = Actions.GetEntraDevice)]
        IAsyncEnumerable<EntraDevice> GetEntraDeviceAsync(
            [InputParameter(Parameters.ClientId)] string clientId,
            [InputParameter(Parameters.TenantId)] string tenantId,
            [InputParameter("Name")] string searchTerm);

        [Action(Core.Licensing.DataStructures.LicenseType.ClientServer, Name = Actions.AddToEntraGroup)]
        Task AddToEntraGroupAsync(
            [InputParameter(Parameters.ClientId)] string clientId,
            [InputParameter(Parameters.TenantId)] string tenantId,
            [InputParameter("EntraGroupID")] string entraGroupId,
            [InputParameter(Parameters.DeviceId)] string deviceId);

        [Action(Core.Licensing.DataStructures.LicenseType.ClientServer, Name = Actions.RemoveFromEntraGroup)]
        Task RemoveFromEntraGroupAsync(
            [InputParameter(Parameters.ClientId)] string clientId,
            [InputParameter(Parameters.TenantId)] string tenantId,
            [InputParameter("EntraGroupID")] string entraGroupId,
            [InputParameter(Parameters.DeviceId)] string deviceId);

        [Action(Core.Licensing.DataStructures.LicenseType.ClientServer, Name = Actions.DeleteDeviceFromEntra)]
        Task DeleteDeviceFromEntraAsync(
            [InputParameter(Parameters.ClientId)] string clientId,
            [InputParameter(Parameters.TenantId)] string tenantId,
            [InputParameter(Parameters.DeviceId)] string deviceId);

        [Action(Core.Licensing.DataStructures.LicenseType.ClientServer, Name = Actions.GetEntraDeviceLapsCreds)]
        Task<List<EntraLapsInfo>> GetEntraDeviceLapsCredsAsync(
            [InputParameter(Parameters.ClientId)] string clientId,
            [InputParameter(Parameters.TenantId)] string tenantId,
            [InputParameter(Parameters.DeviceId)] string deviceId);
    }
}
