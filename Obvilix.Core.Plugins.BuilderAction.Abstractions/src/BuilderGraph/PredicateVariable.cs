/*
 * Named comparison operand for the leaf predicates: Data holds the raw value, and Value exposes it
 * as IComparable for the comparisons.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{
  [DataContract]
  public class PredicateVariable : IComparable<PredicateVariable>, INotifyPropertyChanged
  {
    private string _name;
    [DataMember]
    public string Name
    {
      get => _name;
      set
      {
        _name = value;
        OnPropertyChanged(nameof(Name));
      }
    }

    private object _data;
    [DataMember]
    public object Data
    {
      get => _data;
      // Values that are not comparable are dropped: Data = 5 stores 5 in both, while an object
      // without IComparable leaves both null. Value is not serialized; it is rebuilt when the
      // serializer assigns Data through this setter.
      set
      {
        var comparable = value as IComparable;
        if (comparable == null)
          value = null;
        _data = value;
        Value = comparable;
        OnPropertyChanged(nameof(Data));
      }
    }

    private IComparable _value;
    [IgnoreDataMember]
    public IComparable Value
    {
      get => _value;
      private set
      {
        _value = value;
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected void OnPropertyChanged(string propertyName)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    public int CompareTo(PredicateVariable other)
    {
      return Value.CompareTo(other.Value);
    }
  }
}
