using System;
using System.Collections.Generic;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{
    /// <summary>
    /// The output parameters of one node's result, chained to those of the node that ran before it.
    /// </summary>
    public interface IChainedOutputParameters
    {
        Guid NodeID { get; }

        IDictionary<string, object> Parameters { get; }

        IChainedOutputParameters Previous { get; }
    }
}
