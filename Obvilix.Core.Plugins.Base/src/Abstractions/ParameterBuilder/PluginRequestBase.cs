using System.Collections.Generic;

namespace Obvilix.Core.Plugins.Base.Abstractions.ParameterBuilder;

public abstract class PluginRequestBase
{
    /// <summary>
    /// Optional override if a request needs more complex mapping.
    /// </summary>
    protected virtual void ConfigureParameters(
        PluginRequestBuilder builder)
    {
    }

    /// <summary>
    /// Builds the dictionary parameter block.
    /// </summary>
    public virtual Dictionary<string, object> ToParameterDictionary()
    {
        var builder = new PluginRequestBuilder();

        ConfigureParameters(builder);

        return builder.Build();
    }
}
