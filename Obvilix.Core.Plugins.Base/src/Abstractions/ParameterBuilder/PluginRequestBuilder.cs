/*
 * Gathers named parameters fluently and returns a copy of them.
 */
using System.Collections.Generic;

namespace Obvilix.Core.Plugins.Base.Abstractions.ParameterBuilder;

public class PluginRequestBuilder
{
    private readonly Dictionary<string, object> _parameters = new();

    public PluginRequestBuilder Add(
        string key,
        object value)
    {
        // Indexer assignment, so a repeated key keeps the last value instead of throwing.
        _parameters[key] = value;

        return this;
    }

    public Dictionary<string, object> Build()
    {
        return new Dictionary<string, object>(_parameters);
    }
}
