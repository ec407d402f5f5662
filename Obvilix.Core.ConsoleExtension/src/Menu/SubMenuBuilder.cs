/*
 * Fluent builder that fills a parent menu registration's Children with folders, plugins and
 * separators, and gives each new entry the parent's menu type and visibility. A folder is built by
 * running the caller's configure callback on a nested builder one level deeper. The folder is kept
 * only if that callback gave it children. Every public method returns the same builder so calls
 * can be chained.
 */
using System;
using System.Linq;
using CommunityToolkit.Diagnostics;
using Obvilix.Core.ConsoleExtension.Plugin;

namespace Obvilix.Core.ConsoleExtension.Menu
{
    internal class SubMenuBuilder : ISubMenuBuilder
    {
        private readonly int _level;
        private readonly MenuRegistration _parentMenu;

        public SubMenuBuilder(MenuRegistration parentMenu, int level)
        {
            Guard.IsNotNull(parentMenu, nameof(parentMenu));
            
            _parentMenu = parentMenu;
            _level = level;
        }

        public ISubMenuBuilder AddMenu(string displayName, Action<ISubMenuBuilder> configure)
        {
            Guard.IsNotNullOrWhiteSpace(displayName, nameof(displayName));
            Guard.IsNotNull(configure, nameof(configure));
            
            // The folder takes this builder's level, while plugins and separators added here take
            // one more. A builder at level 1 gives a folder at level 1 and a nested builder at
            // level 2, so plugins inside that folder get level 3.
            var menuRegistration =
                MenuRegistration.CreateFolder(displayName, _level, _parentMenu.MenuType, _parentMenu.Visibility);
            AddRegistration(menuRegistration, configure);
            return this;
        }

        public ISubMenuBuilder AddMenuWithIcon(string displayName, Type iconResourceType, string iconResourceName, Action<ISubMenuBuilder> configure)
        {
            Guard.IsNotNullOrWhiteSpace(displayName, nameof(displayName));
            Guard.IsNotNull(configure, nameof(configure));
            Guard.IsNotNull(iconResourceType, nameof(iconResourceType));
            Guard.IsNotNullOrWhiteSpace(iconResourceName, nameof(iconResourceName));
            
            var menuRegistration =
                MenuRegistration.CreateFolder(displayName, _level, _parentMenu.MenuType, _parentMenu.Visibility, iconResourceType, iconResourceName);
            AddRegistration(menuRegistration, configure);
            return this;
        }

        /// <summary>
        /// Uses an empty string as the metadata for each plugin.
        /// </summary>
        public ISubMenuBuilder AddPlugins(params Type[] pluginTypes)
        {
            return AddPlugins(string.Empty, pluginTypes);
        }

        public ISubMenuBuilder AddPlugins(string metadata, params Type[] pluginTypes)
        {
            Guard.IsNotNull(pluginTypes, nameof(pluginTypes));
            
            foreach (var pluginType in pluginTypes)
            {
                // Types that do not implement IPlugin are skipped without error; a null entry is
                // skipped too, since IsAssignableFrom returns false for null.
                if (typeof(IPlugin).IsAssignableFrom(pluginType))
                {
                    var registration =
                        MenuRegistration.CreatePlugin(pluginType, _level + 1, _parentMenu.MenuType, _parentMenu.Visibility, metadata);
                    _parentMenu.Children.Add(registration);
                }
            }

            return this;
        }

        public ISubMenuBuilder AddPluginsWithIcon(string metadata, Type iconResourceType, System.Collections.Generic.Dictionary<string, Type> pluginTypeWithIcon)
        {
            Guard.IsNotNull(pluginTypeWithIcon, nameof(pluginTypeWithIcon));

            // Each key is the icon resource name and each value the plugin type; all entries share
            // the one icon resource type and metadata.
            foreach (var pluginWithIcon in pluginTypeWithIcon)
            {
                if (typeof(IPlugin).IsAssignableFrom(pluginWithIcon.Value))
                {
                    var registration =
                        MenuRegistration.CreatePluginWithIcon(pluginWithIcon.Value, _level + 1, _parentMenu.MenuType,
                            _parentMenu.Visibility, metadata, iconResourceType, pluginWithIcon.Key);
                    _parentMenu.Children.Add(registration);
                }
            }

            return this;
        }

        /// <summary>
        /// Separators are always added, even to a builder that adds nothing else.
        /// </summary>
        public ISubMenuBuilder AddSeparator()
        {
            _parentMenu.Children.Add(MenuRegistration.CreateSeparator(_level + 1, _parentMenu.MenuType,
                _parentMenu.Visibility));
            return this;
        }

        private void AddRegistration(MenuRegistration registration, Action<ISubMenuBuilder> configure)
        {
            // The nested callback runs first so the folder's children are known before deciding
            // whether to keep it. Because empty folders are dropped, a folder that holds only
            // empty folders is dropped as well.
            configure(new SubMenuBuilder(registration, _level + 1));
            if (!registration.Children.Any() && registration.RegistrationType == RegistrationType.Folder)
            {
                return;
            }

            _parentMenu.Children.Add(registration);
        }
    }
}
