using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Exceptions;
using Obvilix.PrivilegeManager.Dto;
using Obvilix.PrivilegeManager.Plugins.Abstractions;

namespace Obvilix.PrivilegeManager.ConsoleExtension.Services
{
    /// <summary>
    /// The Privilege Manager plug-in of the console's own action engine. The actions are the management server's: it
    /// holds the agents, their accounts and passwords. A console with a management server runs them there (its client
    /// sends every action to the server), so this engine runs them only in a self-hosted console, which has no agent
    /// data: each action ends in an <see cref="ActionUnsupportedException"/>.
    /// </summary>
    public class PrivilegeManagerPlugin : IPrivilegeManagerPlugin
    {
        private static ActionUnsupportedException NeedsManagementServer(string action)
        {
            return new ActionUnsupportedException($"The Privilege Manager action {action} needs the Obvilix management server, which holds the agents, their accounts and passwords. Set the management server in the console settings.");
        }

        public Task<AgentDetail> GetPmAgent(string computerName) => throw NeedsManagementServer(Actions.GetPmAgent);

        public Task<ObvilixResult<List<RandomizedPasswordAccount>>> ReadAgentRandomPasswordAccounts(long agentId) => throw NeedsManagementServer(Actions.ReadAgentRandomPasswordAccounts);

        public Task<LocalUserPassword> ReadRetrievedPassword(long agentId, int localUserId, string performer) => throw NeedsManagementServer(Actions.ReadRetrievedPassword);

        public Task UpdateRetrievedPassword(long agentId, int localUserId, string performer) => throw NeedsManagementServer(Actions.UpdateRetrievedPassword);

        public Task<ClientSettings> ReadAgentClientSettings(long agentId) => throw NeedsManagementServer(Actions.ReadAgentClientSettings);

        public Task<ObvilixResult<List<TemporaryAccount>>> ReadAgentTemporaryAccounts(long agentId) => throw NeedsManagementServer(Actions.ReadAgentTemporaryAccounts);

        public Task<Dto.Responses.ActivationCode> CreateActivationCode(long agentId, string activationCode) => throw NeedsManagementServer(Actions.CreateActivationCode);
    }
}
