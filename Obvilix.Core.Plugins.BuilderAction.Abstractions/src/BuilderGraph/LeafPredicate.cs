/*
 * Base for the comparison predicates, each of which tests one PredicateVariable against the
 * parameter dictionary. Name and Variable raise PropertyChanged when set, which lets a parent node
 * notice edits, and KnownType lets the DataContractSerializer resolve the concrete subclasses.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{
  [DataContract]
  [KnownType(typeof(LessThan))]
  [KnownType(typeof(LessThanOrEqualTo))]
  [KnownType(typeof(EqualTo))]
  [KnownType(typeof(GreaterThan))]
  [KnownType(typeof(GreaterThanOrEqualTo))]
  [KnownType(typeof(PredicateVariable))]
  public abstract class LeafPredicate : IPredicate
	{
    private string _name;
    [DataMember]
    public string Name
    {
      get => _name;
      // Only subclasses may set Name; each shown subclass does so once in its constructor.
      protected set
      {
        _name = value;
        OnPropertyChanged(nameof(Name));
      }
    }

    private PredicateVariable _variable = null;
    [DataMember]
    public PredicateVariable Variable
    {
      get => _variable;
      set
      {
        _variable = value;
        OnPropertyChanged(nameof(Variable));
      }
    }

    public LeafPredicate()
    {
      // Every leaf starts with its own variable, so Variable is non-null until a caller assigns
      // null.
      Variable = new PredicateVariable();
    }

    public abstract bool Evaluate(IDictionary<string, object> parameters);

    public event PropertyChangedEventHandler PropertyChanged;

    private void OnPropertyChanged(string property)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
    }
  }
}
