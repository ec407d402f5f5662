using System;
using System.Collections.Generic;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.XML;

namespace Obvilix.Core.ConsoleExtension.Menu;

/// <summary>
/// Builder that uses a fluent api to create the menu structure.
/// </summary>
public interface IMenuBuilder
{
    /// <summary>
    /// Adds a menu with the specified display name, visibility, and configuration.
    /// </summary>
    /// <param name="displayName">The display name of the menu.</param>
    /// <param name="visibility">The visibility of the menu item.</param>
    /// <param name="configure">The action to configure the sub-menu.</param>
    /// <returns>The current <see cref="IMenuBuilder"/> instance.</returns>
    IMenuBuilder AddMenu(string displayName, MenuItemVisibility visibility, Action<ISubMenuBuilder> configure);

    /// <summary>
    /// Adds a menu with the specified display name and configuration.
    /// </summary>
    /// <param name="displayName">The display name of the menu.</param>
    /// <param name="configure">The action to configure the sub-menu.</param>
    /// <returns>The current <see cref="IMenuBuilder"/> instance.</returns>
    IMenuBuilder AddMenu(string displayName, Action<ISubMenuBuilder> configure);

    /// <summary>
    /// Adds a menu with an icon to the menu registration tree.
    /// </summary>
    /// <param name="displayName">The display name of the menu.</param>
    /// <param name="iconResourceType">The type of the icon resource.</param>
    /// <param name="iconResourceName">The name of the icon resource.</param>
    /// <param name="configure">The action to configure the sub-menu.</param>
    /// <returns>The current instance of <see cref="IMenuBuilder"/>.</returns>
    IMenuBuilder AddMenuWithIcon(string displayName, Type iconResourceType, string iconResourceName, Action<ISubMenuBuilder> configure);

    /// <summary>
    /// Adds plugins to the menu.
    /// </summary>
    /// <param name="pluginTypes">The types of plugins to add.</param>
    /// <returns>The updated menu builder.</returns>
    IMenuBuilder AddPlugins(params Type[] pluginTypes);

    /// <summary>
    /// Adds plugins to the menu.
    /// </summary>
    /// <param name="visibility">The visibility of the menu item.</param>
    /// <param name="pluginTypes">The types of plugins to add.</param>
    /// <returns>The updated menu builder.</returns>
    IMenuBuilder AddPlugins(MenuItemVisibility visibility, params Type[] pluginTypes);

    /// <summary>
    /// Adds plugins to the menu.
    /// </summary>
    /// <param name="metadata">Metadata for the plugin.</param>
    /// <param name="pluginTypes">The types of plugins to add.</param>
    /// <returns>The updated menu builder.</returns>
    IMenuBuilder AddPlugins(string metadata, params Type[] pluginTypes);

    /// <summary>
    /// Adds plugins to the menu.
    /// </summary>
    /// <param name="visibility">The visibility of the menu item.</param>
    /// <param name="metadata">Metadata for the plugin.</param>
    /// <param name="pluginTypes">The types of plugins to add.</param>
    /// <returns>The updated menu builder.</returns>
    IMenuBuilder AddPlugins(MenuItemVisibility visibility, string metadata, params Type[] pluginTypes);

    /// <summary>
    /// Adds a separation in the menu structure.
    /// </summary>
    /// <returns>>The updated menu builder.</returns>
    IMenuBuilder AddSeparator();
    
    /// <summary>
    /// Adds plugins with icon.
    /// </summary>
    /// <param name="metadata">The metadata.</param>
    /// <param name="iconResourceType">Type of the icon resource.</param>
    /// <param name="pluginTypeWithIcon">The plugin type with icon.</param>
    /// <returns>The updated menu builder.</returns>
    IMenuBuilder AddPluginsWithIcon(string metadata, Type iconResourceType, Dictionary<string, Type> pluginTypeWithIcon);
}
