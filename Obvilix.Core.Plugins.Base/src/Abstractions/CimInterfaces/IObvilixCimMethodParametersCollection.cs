using System.Collections.Generic;

namespace Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;

/// <summary>
/// Method parameters by name; enumerates the parameters.
/// </summary>
public interface IObvilixCimMethodParametersCollection : IEnumerable<IObvilixCimMethodParameter>
{
    IObvilixCimMethodParameter this[string itemName] { get; }

    int Count { get; }

    void Add(IObvilixCimMethodParameter parameter);
}
