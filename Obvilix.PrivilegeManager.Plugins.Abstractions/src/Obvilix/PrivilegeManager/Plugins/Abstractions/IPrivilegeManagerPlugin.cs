using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.PrivilegeManager.Dto;

namespace Obvilix.PrivilegeManager.Plugins.Abstractions
{
    /// <summary>
    /// The Privilege Manager server actions the console runs (see the console's PrivilegeManagerPluginClient).
    /// The management server holds the agents, their accounts and passwords. The account lists come back as one
    /// result that holds the whole list, as the console reads them.
    /// </summary>
    [Plugin("PrivilegeManager")]
    public interface IPrivilegeManagerPlugin : IObvilixServerPluginInterface
    {
        [PrivilegeManagerServerAction(Actions.GetPmAgent)]
        Task<AgentDetail> GetPmAgent([InputParameter("ComputerName")] string computerName);

        [PrivilegeManagerServerAction(Actions.ReadAgentRandomPasswordAccounts)]
        Task<ObvilixResult<List<RandomizedPasswordAccount>>> ReadAgentRandomPasswordAccounts([InputParameter("AgentId")] long agentId);

        [PrivilegeManagerServerAction(Actions.ReadRetrievedPassword)]
        Task<LocalUserPassword> ReadRetrievedPassword([InputParameter("AgentId")] long agentId, [InputParameter("LocalUserId")] int localUserId,
            [InputParameter("Performer")] string performer);

        [PrivilegeManagerServerAction(Actions.UpdateRetrievedPassword)]
        Task UpdateRetrievedPassword([InputParameter("AgentId")] long agentId, [InputParameter("LocalUserId")] int localUserId,
            [InputParameter("Performer")] string performer);

        [PrivilegeManagerServerAction(Actions.ReadAgentClientSettings)]
        Task<ClientSettings> ReadAgentClientSettings([InputParameter("AgentId")] long agentId);

        [PrivilegeManagerServerAction(Actions.ReadAgentTemporaryAccounts)]
        Task<ObvilixResult<List<TemporaryAccount>>> ReadAgentTemporaryAccounts([InputParameter("AgentId")] long agentId);

        /// <param name="activationCode">The request, a <see cref="Dto.Payloads.ActivationCode"/> as JSON.</param>
        [PrivilegeManagerServerAction(Actions.CreateActivationCode)]
        Task<Dto.Responses.ActivationCode> CreateActivationCode([InputParameter("AgentId")] long agentId,
            [InputParameter("ActivationCode")] string activationCode);
    }
}
