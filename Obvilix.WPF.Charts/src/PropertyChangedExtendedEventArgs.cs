/*
 * Defines a property-change notification that also carries the old and new values, so a listener
 * can move counts between groups without storing each item's previous value.
 */
using System.ComponentModel;

namespace Obvilix.WPF.Charts
{
  public delegate void PropertyChangedExtendedEventHandler(object sender, PropertyChangedExtendedEventArgs e);

  public interface INotifyPropertyChangedExtended
  {
    event PropertyChangedExtendedEventHandler PropertyChangedExtended;
  }

  public class PropertyChangedExtendedEventArgs : PropertyChangedEventArgs
  {
    public virtual object OldValue { get; private set; }
    public virtual object NewValue { get; private set; }

    public PropertyChangedExtendedEventArgs(string propertyName, object oldValue, object newValue) : base(propertyName)
    {
      OldValue = oldValue;
      NewValue = newValue;
    }
  }
}
