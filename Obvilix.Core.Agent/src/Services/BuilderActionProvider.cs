/*
 * Serves builder actions through the agent gateway client: only single lookup by id is forwarded,
 * while delete, list and save throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;
using Obvilix.Core.Agent.Client;

namespace Obvilix.Core.Agent.Services
{
    internal class BuilderActionProvider : IBuilderActionProvider
    {
        private readonly AgentGatewayClient _client;

        public BuilderActionProvider(AgentGatewayClient client)
        {
            _client = client;
        }

        public Task<BuilderAction> GetBuilderAction(Guid actionId)
        {
            // The Guid is sent in its default ToString form (hyphenated lowercase hex), and the
            // client's task is returned directly without being awaited.
            return _client.GetBuilderAction(actionId.ToString());
        }

        #region Unsupported Operations
        public Task DeleteBuilderAction(Guid actionId)
        {
            throw new NotSupportedException();
        }

        public Task<IEnumerable<BuilderAction>> GetBuilderActions()
        {
            throw new NotSupportedException();
        }

        public Task SaveBuilderAction(BuilderAction action)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
