/*
 * Leaf test that is true when the named parameter is at least the variable's value; a missing
 * parameter gives false, and failures are rethrown with context.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{
  [DataContract]
  public class GreaterThanOrEqualTo : LeafPredicate
  {
    public GreaterThanOrEqualTo()
    {
      Name = "Greater Than or Equal To";
    }

    public override bool Evaluate(IDictionary<string, object> parameters)
    {
      try
      {
        if (!parameters.ContainsKey(Variable.Name))
          return false;

        var parameter = parameters[Variable.Name];
        // Value 5 and parameter 5 give CompareTo 0, so true; parameter 4 gives a positive result,
        // so false.
        return Variable.Value.CompareTo(parameter) <= 0;
      }
      catch (Exception ex)
      {
          throw new Exception($"'{Variable.Name}' is GreaterThanOrEqualTo '{Variable.Value?.ToString()}': {ex.Message}", ex);
      }
    }
  }
}
