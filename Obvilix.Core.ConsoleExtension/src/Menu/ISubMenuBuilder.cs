using System;
using System.Collections.Generic;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.XML;

namespace Obvilix.Core.ConsoleExtension.Menu;

/// <summary>
/// Builder that uses a fluent api to create the menu structure in a smaller context inside an existing menu.
/// </summary>
public interface ISubMenuBuilder
{
    /// <summary>
    /// Adds a menu with the specified display name and configuration.
    /// </summary>
    /// <param name="displayName">The display name of the menu.</param>
    /// <param name="configure">The action to configure the sub-menu.</param>
    /// <returns>The current <see cref="ISubMenuBuilder"/> instance.</returns>
    ISubMenuBuilder AddMenu(string displayName, Action<ISubMenuBuilder> configure);

    /// <summary>
    /// Adds a menu with an icon to the menu registration tree.
    /// </summary>
    /// <param name="displayName">The display name of the menu.</param>
    /// <param name="iconResourceType">The type of the icon resource.</param>
    /// <param name="iconResourceName">The name of the icon resource.</param>
    /// <param name="configure">The action to configure the sub-menu.</param>
    /// <returns>The current instance of <see cref="ISubMenuBuilder"/>.</returns>
    ISubMenuBuilder AddMenuWithIcon(string displayName, Type iconResourceType, string iconResourceName, Action<ISubMenuBuilder> configure);

    /// <summary>
    /// Adds plugins to the menu.
    /// </summary>
    /// <param name="pluginTypes">The types of plugins to add.</param>
    /// <returns>The updated menu builder.</returns>
    ISubMenuBuilder AddPlugins(params Type[] pluginTypes);
    
    /// <summary>
    /// Adds plugins to the menu with icon.
    /// </summary>
    /// <param name="metadata">The metadata.</param>
    /// <param name="iconResourceType">Type of the icon resource.</param>
    /// <param name="pluginTypeWithIcon">The plugin type with icon.</param>
    /// <returns>The updated menu builder.</returns>
    ISubMenuBuilder AddPluginsWithIcon(string metadata, Type iconResourceType, Dictionary<string, Type> pluginTypeWithIcon);

    /// <summary>
    /// Adds plugins to the menu.
    /// </summary>
    /// <param name="metadata">Metadata for the plugin.</param>
    /// <param name="pluginTypes">The types of plugins to add.</param>
    /// <returns>The updated menu builder.</returns>
    ISubMenuBuilder AddPlugins(string metadata, params Type[] pluginTypes);

    /// <summary>
    /// Adds a separation in the menu structure.
    /// </summary>
    /// <returns>The updated menu builder.</returns>
    ISubMenuBuilder AddSeparator();
}
