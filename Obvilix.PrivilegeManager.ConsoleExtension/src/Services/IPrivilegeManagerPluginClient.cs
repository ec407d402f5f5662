using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.PrivilegeManager.Dto;

namespace Obvilix.PrivilegeManager.ConsoleExtension.Services
{
    /// <summary>
    /// The Privilege Manager server actions the console tools run.
    /// </summary>
    public interface IPrivilegeManagerPluginClient
    {
        /// <summary>The agent of a device, or null when the device has none.</summary>
        Task<AgentDetail> GetPmAgentAsync(string computerName);

        Task<List<RandomizedPasswordAccount>> GetRandomizedPasswordAccountsAsync(long agentId);

        /// <summary>The current password of the agent's local user, as the agent last reported it.</summary>
        Task<LocalUserPassword> RetrievePasswordAsync(long agentId, int localUserId);

        /// <summary>Asks the agent to set a new password on its next contact.</summary>
        Task RegeneratePasswordAsync(long agentId, int localUserId);

        Task<ClientSettings> GetClientSettingsAsync(long agentId);

        /// <summary>The managed (temporary) accounts an activation code can enable on the agent's device.</summary>
        Task<List<TemporaryAccount>> GetTemporaryAccountsAsync(long agentId);

        /// <summary>A new code, or an empty Code with the server's Message when it refused.</summary>
        Task<Dto.Responses.ActivationCode> CreateActivationCodeAsync(long agentId, Dto.Payloads.ActivationCode request);
    }
}
