using System.Collections.Generic;

namespace Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
public class ObvilixCimMethodParametersCollection : IObvilixCimMethodParametersCollection, IEnumerable<IObvilixCimMethodParameter>
{
    /// <summary>
    /// Gets parameter with <paramref name="itemName"/> name.
    /// </summary>
    /// <param name="itemName">Method parameter name.</param>
    /// <returns>Method parameter by name <paramref name="itemName"/> name.</returns>
    public IObvilixCimMethodParameter this[string itemName] => _parameters[itemName];

    Dictionary<string, IObvilixCimMethodParameter> _parameters = new Dictionary<string, IObvilixCimMethodParameter>();

    /// <summary>
    /// Gets a count of parameters in collection.
    /// </summary>
    public int Count => _parameters.Count;

    /// <summary>
    /// Adds parameter to collection.
    /// </summary>
    /// <param name="parameter">Method parameter to add.</param>
    public void Add(IObvilixCimMethodParameter parameter)
    {
        if (_parameters.ContainsKey(parameter.Name))
        {
            _parameters[parameter.Name] = parameter;
        }
        else
        {
            _parameters.Add(parameter.Name, parameter);
        }
    }

    /// <summary>
    /// Returns an enumerator that iterates through a collection.
    /// </summary>
    /// <returns>An enumerator that can be used to iterate through the collection.</returns>
    public IEnumerator<IObvilixCimMethodParameter> GetEnumerator()
    {
        return _parameters.Values.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return _parameters.Values.GetEnumerator();
    }

}
