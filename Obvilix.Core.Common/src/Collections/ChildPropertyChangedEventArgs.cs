using System.ComponentModel;

namespace Obvilix.Core.Common.Collections;

/// <summary>
/// A property changed on a node somewhere below an <see cref="ObservableTree"/>.
/// </summary>
public class ChildPropertyChangedEventArgs : PropertyChangedEventArgs
{
    public ChildPropertyChangedEventArgs(object originalSource, string propertyName)
        : base(propertyName)
    {
        OriginalSource = originalSource;
    }

    /// <summary>
    /// The node whose property changed.
    /// </summary>
    public object OriginalSource { get; }
}
