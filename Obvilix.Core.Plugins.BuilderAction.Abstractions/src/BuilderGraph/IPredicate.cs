using System.Collections.Generic;
using System.ComponentModel;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{
  /// <summary>
  /// A condition on an <see cref="Edge"/>, evaluated over the output parameters of the node the edge leaves.
  /// </summary>
  public interface IPredicate : INotifyPropertyChanged
  {
    string Name { get; }

    bool Evaluate(IDictionary<string, object> parameters);
  }
}
