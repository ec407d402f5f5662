/*
 * Disjunction node of a predicate tree: true when any child is true, rendered as its children
 * joined by OR.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{
  [DataContract]
  public class Or : ParentPredicate
  {
    public Or()
    {
      Name = "Or";
    }

    public override bool Evaluate(IDictionary<string, object> parameters)
    {
      bool value = false;
      // After the first true child, || skips the rest; no children yields false.
      foreach (var child in Children)
        value = value || child.Evaluate(parameters);
      return value;
    }

    public override string ToString()
    {
      string value = "";
      foreach (var child in Children)
        value += " OR (" + child + ")";
      // Drops the leading separator, so two children render as "(a) OR (b)".
      if (value.StartsWith(" OR "))
        value = value.Substring(" OR ".Length);
      return value;
    }
  }
}
