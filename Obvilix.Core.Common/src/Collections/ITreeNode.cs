using System.ComponentModel;

namespace Obvilix.Core.Common.Collections;

/// <summary>
/// Provides access to the parent and children of the current TreeNode
/// </summary>
public interface ITreeNode : INotifyPropertyChanged
{
    /// <summary>
    /// Gets or sets the parent <see cref="ITreeNode"/> of this instance.
    /// </summary>
    ITreeNode Parent { get; set; }

    /// <summary>
    /// Gets the collection of child <see cref="ITreeNode"/> instances.
    /// </summary>
    ObservableTree Items { get; }
}
