/*
 * Declares the AzureActiveDirectory plugin contract: one licensed action that streams a device's
 * group IDs, and two unlicensed connection tests. Attributes bind each argument to a named input
 * and mark client secrets Sensitive.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.Plugins.AzureActiveDirectory.Abstractions
{
    [Plugin("AzureActiveDirectory")]
    public interface IAzureActiveDirectoryPlugin : IObvilixServerPluginInterface
    {
        /// <summary>
        /// Needs the Obvilix license type; results arrive one group ID at a time as an async
        /// stream.
        /// </summary>
        [Action(LicenseType.Obvilix, Name = Actions.GetDeviceGroupMemberships)]
        IAsyncEnumerable<AzureAdGroupId> GetDeviceGroupMemberships([InputParameter(Parameters.ClientId)] string clientId, [InputParameter(Parameters.TenantId)] string tenantId, [InputParameter(Parameters.ClientSecret), Sensitive] string clientSecret, [InputParameter(Parameters.DeviceId)] string deviceId);

        /// <summary>
        /// Takes tenant before client, unlike GetDeviceGroupMemberships, and takes a proxy
        /// certificate but no secret.
        /// </summary>
        [Action(LicenseType.NoVerification, Name = Actions.TestServiceConnection, ServiceConnectionTest = true)]
        Task TestServiceConnection([InputParameter(Parameters.TenantId)] string tenantId, [InputParameter(Parameters.ClientId)] string clientId, [InputParameter("ProxyCertificate")] string proxyCertificate);

        /// <summary>
        /// Matches TestServiceConnection but also takes a Sensitive client secret.
        /// </summary>
        [Action(LicenseType.NoVerification, Name = Actions.TestNewServiceConnection, ServiceConnectionTest = true)]
        Task TestNewServiceConnection([InputParameter(Parameters.TenantId)] string tenantId, [InputParameter(Parameters.ClientId)] string clientId, [InputParameter(Parameters.ClientSecret), Sensitive] string clientSecret, [InputParameter("ProxyCertificate")] string proxyCertificate);
    }
}
