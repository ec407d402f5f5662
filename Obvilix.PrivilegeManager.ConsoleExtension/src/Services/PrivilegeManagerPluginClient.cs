using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.PrivilegeManager.Dto;
using Obvilix.PrivilegeManager.Plugins.Abstractions;
using Obvilix.PrivilegeManager.Shared.Functions.Services;

namespace Obvilix.PrivilegeManager.ConsoleExtension.Services
{
    /// <summary>
    /// Runs the Privilege Manager actions (names from <see cref="Actions"/>) on the Obvilix server. Password reads and
    /// regenerations carry the console user as Performer, as the server records them in RetrievedPassword.
    /// </summary>
    public class PrivilegeManagerPluginClient : IPrivilegeManagerPluginClient
    {
        public const string PluginName = "PrivilegeManager";

        private readonly IObvilixClient _client;
        private readonly IEnvironment _environment;

        public PrivilegeManagerPluginClient(IObvilixClient client, IEnvironment environment)
        {
            _client = client;
            _environment = environment;
        }

        private string Performer => _environment.UserDomainName + "\\" + _environment.UserName;

        public Task<AgentDetail> GetPmAgentAsync(string computerName)
        {
            return _client.RunActionWithSingleResult<AgentDetail>(PluginName, Actions.GetPmAgent,
                new Dictionary<string, object> { { "ComputerName", computerName } });
        }

        public async Task<List<RandomizedPasswordAccount>> GetRandomizedPasswordAccountsAsync(long agentId)
        {
            var accounts = await _client.RunActionWithSingleResult<List<RandomizedPasswordAccount>>(PluginName, Actions.ReadAgentRandomPasswordAccounts,
                new Dictionary<string, object> { { "AgentId", agentId } });
            return accounts ?? new List<RandomizedPasswordAccount>();
        }

        public Task<LocalUserPassword> RetrievePasswordAsync(long agentId, int localUserId)
        {
            return _client.RunActionWithSingleResult<LocalUserPassword>(PluginName, Actions.ReadRetrievedPassword,
                new Dictionary<string, object> { { "AgentId", agentId }, { "LocalUserId", localUserId }, { "Performer", Performer } });
        }

        public Task RegeneratePasswordAsync(long agentId, int localUserId)
        {
            return _client.RunActionNoResults(PluginName, Actions.UpdateRetrievedPassword, new List<Dictionary<string, object>>
            {
                new Dictionary<string, object> { { "AgentId", agentId }, { "LocalUserId", localUserId }, { "Performer", Performer } }
            });
        }

        public Task<ClientSettings> GetClientSettingsAsync(long agentId)
        {
            return _client.RunActionWithSingleResult<ClientSettings>(PluginName, Actions.ReadAgentClientSettings,
                new Dictionary<string, object> { { "AgentId", agentId } });
        }

        public async Task<List<TemporaryAccount>> GetTemporaryAccountsAsync(long agentId)
        {
            var accounts = await _client.RunActionWithSingleResult<List<TemporaryAccount>>(PluginName, Actions.ReadAgentTemporaryAccounts,
                new Dictionary<string, object> { { "AgentId", agentId } });
            return accounts ?? new List<TemporaryAccount>();
        }

        public Task<Dto.Responses.ActivationCode> CreateActivationCodeAsync(long agentId, Dto.Payloads.ActivationCode request)
        {
            return _client.RunActionWithSingleResult<Dto.Responses.ActivationCode>(PluginName, Actions.CreateActivationCode,
                new Dictionary<string, object> { { "AgentId", agentId }, { "ActivationCode", JsonConvert.SerializeObject(request) } });
        }
    }
}
