using System;
using Obvilix.Core.ConsoleExtension.Plugin;

namespace Obvilix.Core.ConsoleExtension.Menu;

/// <summary>
/// Interface for Plugins that launch other plugins
/// </summary>
internal interface IMenuPluginLauncher
{
    /// <summary>
    /// Type of menu where the plugin will be shown
    /// </summary>
    public MenuType MenuType { get; }
    
    public Type Plugin { get; }
}
