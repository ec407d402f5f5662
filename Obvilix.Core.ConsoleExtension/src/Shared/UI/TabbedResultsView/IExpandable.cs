using Obvilix.Core.Common.Collections;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView
{
    /// <summary>
    /// A row that can be checked.
    /// </summary>
    public interface ICheckable
    {
        bool? IsChecked { get; set; }
    }

    /// <summary>
    /// A row of an <see cref="IExpandableView"/> that can be expanded to show its child rows.
    /// </summary>
    public interface IExpandable : ITreeNode, ICheckable
    {
        bool IsExpanded { get; set; }

        /// <summary>
        /// False when the view's search text hides the row.
        /// </summary>
        bool IsVisible { get; set; }

        IExpandableView ParentView { get; set; }

        void ExpandChildrenRecursively(bool isExpanded);
    }
}
