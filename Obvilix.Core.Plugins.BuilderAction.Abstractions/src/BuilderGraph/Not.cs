/*
 * Negation node that inverts the result of its first child.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{
  [DataContract]
  public class Not : ParentPredicate
  {
    public Not()
    {
      Name = "Not";
    }

    public override bool Evaluate(IDictionary<string, object> parameters)
    {
      // Reads only Children[0]: extra children are ignored, and with no children the indexer
      // throws ArgumentOutOfRangeException.
      return !Children[0].Evaluate(parameters);
    }

    public override string ToString()
    {
      if (Children.Count > 0)
        return "NOT (" + Children[0] + ")";
      return "NOT";
    }
  }
}
