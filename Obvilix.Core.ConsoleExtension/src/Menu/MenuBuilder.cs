using CommunityToolkit.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Plugin;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvilix.Core.ConsoleExtension.Menu
{
    /// <summary>
    ///     The class for creating the user interface menu for both OBVILIX! Administration and OBVILIX! Console.
    /// </summary>
    internal class MenuBuilder : IMenuBuilder
    {
        private readonly int _level;
        private readonly IMenuRegistration _rootMenu;
        private readonly IServiceCollection _services;

        /// <summary>
        ///     Initializes a new instance of the <see cref="MenuBuilder" /> class.
        /// </summary>
        /// <param name="rootDisplayName">The display name of the root menu item.</param>
        /// <param name="menuType">The type of menu.</param>
        /// <param name="services">
        ///     Provides the mechanisms for configuring a service collection.
        /// </param>
        public MenuBuilder(string rootDisplayName, MenuType menuType, IServiceCollection services)
        {
            Guard.IsNotNull(services, nameof(services));
            Guard.IsNotNullOrWhiteSpace(rootDisplayName, nameof(rootDisplayName));

            _services = services;
            _rootMenu = MenuRegistration.CreateFolder(rootDisplayName, _level, menuType, MenuItemVisibility.NestedTools | MenuItemVisibility.Console);

            _services.AddSingleton(_rootMenu);
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="MenuBuilder" /> class.
        /// </summary>
        /// <param name="rootDisplayName">The display name of the root menu item.</param>
        /// <param name="menuType">The type of menu.</param>
        /// <param name="services">
        ///     Provides the mechanisms for configuring a service collection.
        /// </param>
        /// <param name="visibility">The menu item visibility.</param>
        public MenuBuilder(string rootDisplayName, MenuType menuType, IServiceCollection services, MenuItemVisibility visibility)
        {
            Guard.IsNotNull(services, nameof(services));
            Guard.IsNotNullOrWhiteSpace(rootDisplayName, nameof(rootDisplayName));

            _services = services;
            _rootMenu = MenuRegistration.CreateFolder(rootDisplayName, _level, menuType, visibility);

            _services.AddSingleton(_rootMenu);
        }

        public MenuBuilder(string rootDisplayName, Guid[] parentNodes, IServiceCollection services, MenuItemVisibility visibility)
        {
            Guard.IsNotNull(services, nameof(services));
            Guard.IsNotNullOrWhiteSpace(rootDisplayName, nameof(rootDisplayName));

            _services = services;
            _rootMenu = MenuRegistration.CreateFolder(rootDisplayName, _level, parentNodes, visibility);

            _services.AddSingleton(_rootMenu);
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="MenuBuilder" /> class.
        /// </summary>
        /// <param name="rootDisplayName">The display name of the root menu item.</param>
        /// <param name="iconResourceType">Resources type that contains icon.</param>
        /// <param name="iconResourceName">
        ///     The property name within the resource type that contains
        ///     icon data.
        /// </param>
        /// <param name="menuType">The type of menu.</param>
        /// <param name="services">
        ///     Provides the mechanisms for configuring a service collection.
        /// </param>
        public MenuBuilder(string rootDisplayName, Type iconResourceType, string iconResourceName, MenuType menuType, IServiceCollection services, MenuItemVisibility visibility)
        {
            Guard.IsNotNullOrWhiteSpace(rootDisplayName, nameof(rootDisplayName));
            Guard.IsNotNull(iconResourceType, nameof(iconResourceType));
            Guard.IsNotNullOrWhiteSpace(iconResourceName, nameof(iconResourceName));

            _services = services;
            _rootMenu = MenuRegistration.CreateFolder(rootDisplayName, _level, menuType, visibility, iconResourceType, iconResourceName);

            _services.AddSingleton(_rootMenu);
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="MenuBuilder" /> class.
        /// </summary>
        /// <param name="rootDisplayName">The display name of the root menu item.</param>
        /// <param name="iconResourceType">Resources type that contains icon.</param>
        /// <param name="iconResourceName">
        ///     The property name within the resource type that contains
        ///     icon data.
        /// </param>
        /// <param name="parentNodes">The parent node identifiers.</param>
        /// <param name="services">
        ///     Provides the mechanisms for configuring a service collection.
        /// </param>
        public MenuBuilder(string rootDisplayName, Type iconResourceType, string iconResourceName, Guid[] parentNodes, IServiceCollection services, MenuItemVisibility visibility)
        {
            Guard.IsNotNullOrWhiteSpace(rootDisplayName, nameof(rootDisplayName));
            Guard.IsNotNull(iconResourceType, nameof(iconResourceType));
            Guard.IsNotNullOrWhiteSpace(iconResourceName, nameof(iconResourceName));

            _services = services;
            _rootMenu = MenuRegistration.CreateFolder(rootDisplayName, _level, parentNodes, visibility, iconResourceType, iconResourceName);

            _services.AddSingleton(_rootMenu);
        }

        #region IMenuBuilder Implementation

        /// <summary>
        ///     Adds a submenu to the current menu.
        /// </summary>
        /// <param name="displayName">The submenu display name.</param>
        /// <param name="visibility">The menu item visibility.</param>
        /// <param name="configure">
        ///     The <see cref="ISubMenuBuilder" /> for building submenu
        ///     items.
        /// </param>
        /// <returns></returns>
        public IMenuBuilder AddMenu(string displayName, MenuItemVisibility visibility, Action<ISubMenuBuilder> configure)
        {
            Guard.IsNotNullOrWhiteSpace(displayName, nameof(displayName));
            Guard.IsNotNull(configure, nameof(configure));

            var subMenuRegistration = MenuRegistration.CreateFolder(displayName, _level, _rootMenu.MenuType, visibility);
            AddRegistration(subMenuRegistration, configure);

            return this;
        }

        /// <summary>
        ///     Adds a submenu to the current menu.
        /// </summary>
        /// <param name="displayName">The submenu display name.</param>
        /// <param name="configure">
        ///     The <see cref="ISubMenuBuilder" /> for building submenu
        ///     items.
        /// </param>
        /// <returns></returns>
        public IMenuBuilder AddMenu(string displayName, Action<ISubMenuBuilder> configure)
        {
            return AddMenu(displayName, MenuItemVisibility.NestedTools | MenuItemVisibility.Console, configure);
        }

        /// <summary>
        ///     Adds a submenu to the current menu.
        /// </summary>
        /// <param name="displayName">The submenu display name.</param>
        /// <param name="iconResourceType">Resources type that contains icon data.</param>
        /// <param name="iconResourceName">
        ///     The property name within the resource type that contains
        ///     icon data.
        /// </param>
        /// <param name="configure">
        ///     The <see cref="ISubMenuBuilder" /> for building submenu
        ///     items.
        /// </param>
        /// <returns></returns>
        public IMenuBuilder AddMenuWithIcon(string displayName, Type iconResourceType, string iconResourceName, Action<ISubMenuBuilder> configure)
        {
            var visibility = MenuItemVisibility.NestedTools | MenuItemVisibility.Console;
            return AddMenuWithIcon(displayName, visibility, iconResourceType, iconResourceName, configure);
        }

        /// <summary>
        ///     Adds a submenu to the current menu.
        /// </summary>
        /// <param name="displayName">The submenu display name.</param>
        /// <param name="visibility">The menu item visibility.</param>
        /// <param name="iconResourceType">Resources type that contains icon data.</param>
        /// <param name="iconResourceName">
        ///     The property name within the resource type that contains
        ///     icon data.
        /// </param>
        /// <param name="configure">
        ///     The <see cref="ISubMenuBuilder" /> for building submenu
        ///     items.
        /// </param>
        /// <returns></returns>
        public IMenuBuilder AddMenuWithIcon(string displayName, MenuItemVisibility visibility, Type iconResourceType, string iconResourceName, Action<ISubMenuBuilder> configure)
        {
            Guard.IsNotNullOrWhiteSpace(displayName, nameof(displayName));
            Guard.IsNotNull(configure, nameof(configure));
            Guard.IsNotNull(iconResourceType, nameof(iconResourceType));
            Guard.IsNotNullOrWhiteSpace(iconResourceName, nameof(iconResourceName));

            var subMenuRegistration = MenuRegistration.CreateFolder(displayName, _level, _rootMenu.MenuType, visibility, iconResourceType, iconResourceName);
            AddRegistration(subMenuRegistration, configure);

            return this;
        }

        /// <summary>
        ///     Adds <see cref="ConsolePlugin" /> types to the current menu for the console
        ///     and nested tools.
        /// </summary>
        /// <param name="pluginTypes">Plugin types to load</param>
        /// <returns></returns>
        public IMenuBuilder AddPlugins(params Type[] pluginTypes)
        {
            return AddPlugins(MenuItemVisibility.NestedTools | MenuItemVisibility.Console, string.Empty, pluginTypes);
        }

        /// <summary>
        ///     Adds <see cref="ConsolePlugin" /> types to the current menu.
        /// </summary>
        /// <param name="visibility">The plugin menu item visibility.</param>
        /// <param name="pluginTypes">Plugin types to load</param>
        /// <returns></returns>
        public IMenuBuilder AddPlugins(MenuItemVisibility visibility, params Type[] pluginTypes)
        {
            return AddPlugins(visibility, string.Empty, pluginTypes);
        }

        /// <summary>
        ///     Adds <see cref="ConsolePlugin" /> types to the current menu for the console
        ///     and nested tools with custom metadata to pass to plugins.
        /// </summary>
        /// <param name="metadata">Custom string data to pass to the plugins.</param>
        /// <param name="pluginTypes">Plugin types to load</param>
        /// <returns></returns>
        public IMenuBuilder AddPlugins(string metadata, params Type[] pluginTypes)
        {
            return AddPlugins(MenuItemVisibility.NestedTools | MenuItemVisibility.Console, metadata, pluginTypes);
        }

        /// <summary>
        ///     Adds <see cref="ConsolePlugin" /> types to the current menu with custom
        ///     metadata to pass to plugins.
        /// </summary>
        /// <param name="visibility">The plugin menu item visibility.</param>
        /// <param name="metadata">Custom string data to pass to the plugins.</param>
        /// <param name="pluginTypes">Plugin types to load</param>
        /// <returns></returns>
        public IMenuBuilder AddPlugins(MenuItemVisibility visibility, string metadata, params Type[] pluginTypes)
        {
            Guard.IsNotNull(pluginTypes, nameof(pluginTypes));

            foreach (var type in pluginTypes)
            {
                var pluginRegistration = MenuRegistration.CreatePlugin(type, _level, _rootMenu.MenuType, visibility, metadata);
                _rootMenu.Children.Add(pluginRegistration);
            }

            return this;
        }

        /// <summary>
        ///     Adds <see cref="ConsolePlugin" /> types to the current menu for the console
        ///     and nested tools with custom metadata to pass to plugins.
        /// </summary>
        /// <param name="metadata">Custom string data to pass to the plugin.</param>
        /// <param name="iconResourceType">Resources type that contains icon data.</param>
        /// <param name="pluginTypeWithIcon">
        ///     Plugin type with property name within the resource that
        ///     contains icon data.
        /// </param>
        /// <returns></returns>
        public IMenuBuilder AddPluginsWithIcon(string metadata, Type iconResourceType, Dictionary<string, Type> pluginTypeWithIcon)
        {
            Guard.IsNotNull(pluginTypeWithIcon, nameof(pluginTypeWithIcon));
            Guard.IsNotNull(iconResourceType, nameof(iconResourceType));

            foreach (var item in pluginTypeWithIcon)
            {
                var iconResourceName = item.Key;
                var pluginType = item.Value;

                Guard.IsNotNull(pluginType, nameof(pluginType));

                var pluginRegistration = MenuRegistration.CreatePluginWithIcon(pluginType, _level, _rootMenu.MenuType, MenuItemVisibility.NestedTools | MenuItemVisibility.Console, metadata, iconResourceType, iconResourceName);
                _rootMenu.Children.Add(pluginRegistration);
            }

            return this;
        }

        /// <summary>
        ///     Adds a separator between menu items.
        /// </summary>
        /// <returns></returns>
        public IMenuBuilder AddSeparator()
        {
            _rootMenu.Children.Add(MenuRegistration.CreateSeparator(_level, _rootMenu.MenuType, _rootMenu.Visibility));

            return this;
        }

        #endregion

        #region Local Methods

        /// <summary>
        ///     Adds submenu <see cref="MenuRegistration" /> to the current menu.
        /// </summary>
        /// <param name="registration"></param>
        /// <param name="configure"></param>
        private void AddRegistration(MenuRegistration registration, Action<ISubMenuBuilder> configure)
        {
            configure(new SubMenuBuilder(registration, _level + 1));

            if (registration.Children.Any() || registration.RegistrationType != RegistrationType.Folder)
            {
                _rootMenu.Children.Add(registration);
            }
        }

        #endregion
    }
}
