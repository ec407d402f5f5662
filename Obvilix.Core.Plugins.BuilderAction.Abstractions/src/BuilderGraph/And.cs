/*
 * Conjunction node of a predicate tree: it is true when every child predicate is true, and it
 * renders its children joined by AND.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{
  [DataContract]
  public class And : ParentPredicate
  {
		public And()
		{
      Name = "And";
		}

    public override bool Evaluate(IDictionary<string, object> parameters)
    {
      bool value = true;
      // Once value is false, && skips the remaining children's Evaluate calls; with no children
      // the result stays true.
      foreach (var child in Children)
        value = value && child.Evaluate(parameters);
      return value;
    }

    public override string ToString()
    {
      string value = "";
      foreach (var child in Children)
        value += " AND (" + child + ")";
      // Drops the leading separator, so two children render as "(a) AND (b)" and no children
      // render as an empty string.
      if (value.StartsWith(" AND "))
        value = value.Substring(" AND ".Length);
      return value;
    }
  }
}
