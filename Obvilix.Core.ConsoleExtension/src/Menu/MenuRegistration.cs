/*
 * Describes one context menu entry, which is a folder, a plugin or a separator, with its level,
 * menu type, visibility, parent console nodes and optional icon. Properties have private setters
 * and the constructor is protected, so instances come from the static factories. The factories
 * validate their inputs and fill only the fields that kind of entry uses, while the other fields
 * keep their defaults, such as null ParentNodes on plugins and separators. Children is the one
 * mutable part: builders append nested registrations to it after creation.
 */
using System;
using System.Collections.Generic;
using CommunityToolkit.Diagnostics;
using Obvilix.Core.ConsoleExtension.Node;
using Obvilix.Core.ConsoleExtension.Plugin;

namespace Obvilix.Core.ConsoleExtension.Menu
{
    internal class MenuRegistration : IMenuRegistration
    {
        /// <summary>
        /// Filled by SubMenuBuilder after the registration is built; the list instance itself
        /// cannot be replaced.
        /// </summary>
        public List<IMenuRegistration> Children { get; } = new List<IMenuRegistration>();

        protected MenuRegistration()
        {
        }

        public string DisplayName { get; private set; }

        public string IconResourceName { get; private set; }

        public Type IconResourceType { get; private set; }

        /// <summary>
        /// Unlike the other properties, this one can also be set by subclasses.
        /// </summary>
        public int Level { get; protected set; }

        public MenuType MenuType { get; private set; }

        public string Metadata { get; private set; }

        public Guid[] ParentNodes { get; private set; }

        public Type PluginType { get; private set; }

        public RegistrationType RegistrationType { get; private set; }

        public MenuItemVisibility Visibility { get; private set; }

        internal static MenuRegistration CreateFolder(string displayName, int level, MenuType menuType,
            MenuItemVisibility visibility)
        {
            Guard.IsNotNullOrWhiteSpace(displayName, nameof(displayName));

            // Parent nodes are looked up from the menu type, so this overload places the folder
            // under that menu type's console root nodes.
            var nodes = ConsoleRootNodeIds.Get(menuType);

            return new MenuRegistration
            {
                DisplayName = displayName,
                RegistrationType = RegistrationType.Folder,
                Level = level,
                MenuType = menuType,
                ParentNodes = nodes,
                Visibility = visibility
            };
        }

        /// <summary>
        /// Takes explicit parent nodes instead; MenuType is not set and keeps its default value.
        /// </summary>
        internal static MenuRegistration CreateFolder(string displayName, int level, Guid[] parentNodes,
            MenuItemVisibility visibility)
        {
            Guard.IsNotNullOrWhiteSpace(displayName, nameof(displayName));

            return new MenuRegistration
            {
                DisplayName = displayName,
                RegistrationType = RegistrationType.Folder,
                Level = level,
                ParentNodes = parentNodes,
                Visibility = visibility
            };
        }

        internal static MenuRegistration CreateFolder(string displayName, int level, MenuType menuType,
            MenuItemVisibility visibility, Type iconResourceType, string iconResourceName)
        {
            // Only null is rejected here, so an empty or whitespace display name passes, unlike
            // the overloads without an icon.
            Guard.IsNotNull(displayName, nameof(displayName));
            Guard.IsNotNull(iconResourceType, nameof(iconResourceType));
            Guard.IsNotNullOrWhiteSpace(iconResourceName, nameof(iconResourceName));

            var nodes = ConsoleRootNodeIds.Get(menuType);

            return new MenuRegistration
            {
                DisplayName = displayName,
                RegistrationType = RegistrationType.Folder,
                Level = level,
                MenuType = menuType,
                ParentNodes = nodes,
                Visibility = visibility,
                IconResourceType = iconResourceType,
                IconResourceName = iconResourceName
            };
        }
        
        /// <summary>
        /// Same as the overload above but with explicit parent nodes; MenuType keeps its default
        /// value.
        /// </summary>
        internal static MenuRegistration CreateFolder(string displayName, int level, Guid[] parentNodes,
            MenuItemVisibility visibility, Type iconResourceType, string iconResourceName)
        {
            Guard.IsNotNull(displayName, nameof(displayName));
            Guard.IsNotNull(iconResourceType, nameof(iconResourceType));
            Guard.IsNotNullOrWhiteSpace(iconResourceName, nameof(iconResourceName));
            

            return new MenuRegistration
            {
                DisplayName = displayName,
                RegistrationType = RegistrationType.Folder,
                Level = level,
                ParentNodes = parentNodes,
                Visibility = visibility,
                IconResourceType = iconResourceType,
                IconResourceName = iconResourceName
            };
        }

        /// <summary>
        /// A plugin entry has no display name or parent nodes of its own; metadata is stored as
        /// given and may be empty or null.
        /// </summary>
        internal static MenuRegistration CreatePlugin(Type pluginType, int level, MenuType menuType,
            MenuItemVisibility visibility, string metadata)
        {
            Guard.IsNotNull(pluginType, nameof(pluginType));
            
            return new MenuRegistration
            {
                RegistrationType = RegistrationType.Plugin,
                PluginType = pluginType,
                Level = level,
                MenuType = menuType,
                Metadata = metadata,
                Visibility = visibility
            };
        }

        /// <summary>
        /// Only the plugin type is checked; a null icon type or icon name is stored as is.
        /// </summary>
        internal static MenuRegistration CreatePluginWithIcon(Type pluginType, int level, MenuType menuType,
            MenuItemVisibility visibility, string metadata, Type iconResourceType, string iconResourceName)
        {
            Guard.IsNotNull(pluginType, nameof(pluginType));
            
            return new MenuRegistration
            {
                RegistrationType = RegistrationType.Plugin,
                PluginType = pluginType,
                Level = level,
                MenuType = menuType,
                Metadata = metadata,
                Visibility = visibility,
                IconResourceName = iconResourceName,
                IconResourceType = iconResourceType
            };
        }

        /// <summary>
        /// A separator carries only placement data: level, menu type and visibility.
        /// </summary>
        internal static MenuRegistration CreateSeparator(int level, MenuType menuType, MenuItemVisibility visibility)
        {
            return new MenuRegistration
            {
                RegistrationType = RegistrationType.Separator,
                Level = level,
                MenuType = menuType,
                Visibility = visibility
            };
        }
    }
}
