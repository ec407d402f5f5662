namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter
{
    /// <summary>
    /// Provides notifications for data updates including <see cref="PropertyChangedExtendedEventArgs{T}.OldValue"/> and <see cref="PropertyChangedExtendedEventArgs{T}.NewValue"/>.
    /// </summary>
    public interface INotifyPropertyChangedExtended<T>
    {
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        event PropertyChangedExtendedEventHandler<T> PropertyChangedExtended;
    }

    /// <summary>
    /// Represents the method that handles the <see cref="INotifyPropertyChangedExtended{T}.PropertyChangedExtended"/>
    /// event raised when a property is changed on a component.
    /// </summary>
    public delegate void PropertyChangedExtendedEventHandler<T>(object sender, PropertyChangedExtendedEventArgs<T> e);
}
