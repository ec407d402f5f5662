using System.ComponentModel;

namespace Obvilix.Core.Common.Reactive;

/// <summary>
/// An object that raises <see cref="INotifyPropertyChanged.PropertyChanged"/> and lets others raise it.
/// </summary>
public interface IObservableObject : INotifyPropertyChanged
{
    /// <summary>
    /// Notifies subscribed classes that a property was changed
    /// </summary>
    void NotifyPropertyChanged(string propertyName);
}
