using System;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.TabResults
{
    /// <summary>
    /// One tab of the builder-action results window: the results of one graph node.
    /// </summary>
    public interface ITabItem
    {
        GraphAction Node { get; }

        void ProcessResult(BuilderActionResultViewModel result);

        void Clear();
    }

    /// <summary>
    /// The result display inside a tab (grid or single values).
    /// </summary>
    public interface IDataViewModel
    {
        /// <summary>
        /// Raised when new results arrive, so the tab can draw attention.
        /// </summary>
        event EventHandler Highlight;

        void Clear();

        void ProcessResult(ObvilixResultEnvelope result);

        void ProcessCompleteResult(ObvilixResultEnvelope result);
    }

    /// <summary>
    /// Outcome of one run of a builder action.
    /// </summary>
    public enum ActionState
    {
        Running,
        Success,
        Failed,
    }
}
