/*
 * Builder action provider with no backing store, for offline operation: every member, including
 * lookup by id, throws NotSupportedException at once instead of returning a faulted task.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;

namespace Obvilix.Core.Agent.Services
{
    internal class OfflineBuilderActionProvider : IBuilderActionProvider
    {
        #region Unsupported Operations
        public Task DeleteBuilderAction(Guid actionId)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unlike the online provider, single lookup is unsupported here as well.
        /// </summary>
        public Task<BuilderAction> GetBuilderAction(Guid actionId)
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
