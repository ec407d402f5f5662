using Microsoft.Extensions.Configuration;

namespace Obvilix.Core.Plugins.Base.Extensions;

/// <summary>
/// Adds <see cref="GetPluginSection"/> to <see cref="IConfiguration"/> for plugins.
/// </summary>
public static class ConfigurationExtensions
{
    /// <summary>
    /// Gets a configuration section for the plugins
    /// </summary>
    /// <param name="configuration">The <see cref="IConfiguration"/> instance</param>
    /// <param name="pluginName">Name of the plugin</param>
    /// <returns>The configuration section for the plugin</returns>
    public static IConfigurationSection GetPluginSection(this IConfiguration configuration, string pluginName) =>
        configuration.GetSection($"Plugins:{pluginName}");
}
