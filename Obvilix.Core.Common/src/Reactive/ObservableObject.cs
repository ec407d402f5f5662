using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Obvilix.Core.Common.Collections;

namespace Obvilix.Core.Common.Reactive;

/// <summary>
/// Helper class which allows communication of property changes
/// </summary>
public class ObservableObject : IObservableObject
{
    private readonly WeakReferenceTable<object, Action<PropertyChangedEventArgs>, Guid>
        _weakReferenceTable = new();

    /// <summary>
    /// Allows MVVM frameworks to register for changes
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Notifies subscribed classes that a property was changed
    /// </summary>
    /// <param name="propertyName">Name of the changed property</param>
    public void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Allows the registration of a conditional event handler - while the subscriber is
    /// a <see cref="WeakReference"/> and can be GC'ed at any time, the Handler will stop being invoked
    /// </summary>
    /// <param name="subscriber">Subscriber to track</param>
    /// <param name="handler">Action to invoke for the subscriber</param>
    public void RegisterPropertyChangedWeakHandler(object subscriber,
        Action<PropertyChangedEventArgs> handler)
    {
        Guid registrationToken = Guid.NewGuid();
        _weakReferenceTable.AddOrUpdate(subscriber, handler, registrationToken);

        void OnPropertyChanged(object? sender, PropertyChangedEventArgs args)
        {
            if (_weakReferenceTable.TryGetValue(registrationToken, out var registeredHandler))
            {
                registeredHandler(args);
                return;
            }

            PropertyChanged -= OnPropertyChanged;
        }

        PropertyChanged += OnPropertyChanged;
    }

    /// <summary>
    /// Helper method used internally to perform set operations on an object's property
    /// </summary>
    /// <typeparam name="T">Type to set</typeparam>
    /// <param name="field"><see langword="ref"/> field to set</param>
    /// <param name="newValue">new value to set</param>
    /// <param name="propertyName">name of the field</param>
    protected void SetProperty<T>(ref T field, T newValue, [CallerMemberName] string propertyName = "")
    {
        if (EqualityComparer<T>.Default.Equals(field, newValue)) return;

        field = newValue;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
