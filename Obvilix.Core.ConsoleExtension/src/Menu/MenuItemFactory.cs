using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.XML;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvilix.Core.ConsoleExtension.Menu
{
    /// <summary>
    ///     Factory for creating user interface menu items for OBVILIX! Administration and OBVILIX! Console.
    /// </summary>
    internal class MenuItemFactory : IMenuItemFactory
    {
        #region Constructors

        private readonly ILogger<MenuItemFactory> _logger;
        private readonly IPluginExecutor _pluginExecutor;
        private readonly IPluginLoader _pluginLoader;

        /// <summary>
        ///     Initializes a new instance of the <see cref="MenuItemFactory" /> class.
        /// </summary>
        /// <param name="pluginLoader">
        ///     Loads and manages the lifetime of plugin implementations
        ///     discovered on startup.
        /// </param>
        /// <param name="pluginExecutor">Executes plugins.</param>
        /// <param name="logger">Responsible for logging requests.</param>
        public MenuItemFactory(IPluginLoader pluginLoader, IPluginExecutor pluginExecutor, ILogger<MenuItemFactory> logger)
        {
            _pluginLoader = pluginLoader;
            _pluginExecutor = pluginExecutor;
            _logger = logger;
        }

        #endregion

        #region IMenuItemFactory Implementation

        /// <summary>
        ///     Creates <see cref="IMenuItemViewModel" /> based on the specified registration.
        /// </summary>
        /// <param name="registration">Plugin registration options.</param>
        /// <returns>An instance of <see cref="IMenuItemViewModel" />.</returns>
        public IMenuItemViewModel CreateMenuItem(IMenuRegistration registration)
        {
            return CreateMenuItemImpl(registration);
        }

        #endregion

        #region Local Methods

        /// <summary>
        ///     Creates <see cref="IMenuItemViewModel" /> based on the specified registration.
        /// </summary>
        /// <param name="registration">Plugin registration options.</param>
        /// <returns>An instance of <see cref="IMenuItemViewModel" />.</returns>
        private IMenuItemViewModel CreateMenuItemImpl(IMenuRegistration registration)
        {
            using (_logger.BeginScope(nameof(CreateMenuItemImpl)))
            {
                try
                {
                    switch (registration.RegistrationType)
                    {
                        case RegistrationType.Folder:
                            {
                                _logger.LogDebug("Create menu folder {displayName}", registration.DisplayName);

                                var folderMenu = MenuItemViewModel.CreateFolder(registration.MenuType, registration.DisplayName, registration.Visibility, registration.IconResourceType, registration.IconResourceName);
                                ProcessChildRegistrations(folderMenu, registration.Children);

                                return folderMenu;
                            }
                        case RegistrationType.Plugin:
                            {
                                _logger.LogDebug("Create menu item for plugin {displayName}", registration.DisplayName);

                                var consolePlugin = _pluginLoader.Get(registration.PluginType);

                                var pluginMetadata = new ConsoleMetadata(registration.MenuType, consolePlugin.Id, registration.Metadata);
                                var xmlMetadata = string.Empty;
                                if (!pluginMetadata.TrySerialize(out xmlMetadata))
                                {
                                    _logger.LogWarning("Failed to serialize tool metadata for {DisplayName}", consolePlugin.Plugin.DisplayName);
                                }

                                var pluginMenu = MenuItemViewModel.CreatePlugin(registration.MenuType, consolePlugin.Plugin, _pluginExecutor, registration.Visibility, registration.DisplayName, xmlMetadata, registration.IconResourceType, registration.IconResourceName);

                                return pluginMenu;
                            }
                        case RegistrationType.Separator:
                            {
                                _logger.LogDebug("Create menu separator.");
                                return MenuItemViewModel.CreateSeparator(registration.MenuType, registration.Visibility);
                            }
                        default:
                            {
                                throw new ArgumentException($"{nameof(CreateMenuItemImpl)} - Unknown menu registration type: {registration.RegistrationType}.");
                            }
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Error while creating menu item.");
                    throw;
                }
            }
        }

        /// <summary>
        ///     Processes <see cref="MenuRegistration" /> children and adds child <see cref="MenuItemViewModel" /> to
        ///     parent <see cref="MenuItemViewModel" />.
        /// </summary>
        /// <param name="parentMenu">Parent menu item.</param>
        /// <param name="childRegistrations">Children menu registrations.</param>
        private void ProcessChildRegistrations(IMenuItemViewModel parentMenu, List<IMenuRegistration> childRegistrations)
        {
            using (_logger.BeginScope(nameof(ProcessChildRegistrations)))
            {
                if (childRegistrations == null || !childRegistrations.Any())
                {
                    return;
                }

                foreach (var menuRegistration in childRegistrations)
                {
                    try
                    {
                        _logger.LogDebug("Process child {displayName} of {parentDisplayName}", menuRegistration.DisplayName, parentMenu.DisplayName);
                        var menuItem = CreateMenuItemImpl(menuRegistration);
                        parentMenu.Children.Add(menuItem);
                        _logger.LogDebug("Added child {displayName} to {parentDisplayName}", menuRegistration.DisplayName, parentMenu.DisplayName);
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, "Error while creating child menu {name}.", menuRegistration.DisplayName ?? menuRegistration.PluginType?.Name);
                    }
                }
            }
        }

        #endregion

        #region Tool Services Menu

        #region IMenuItemFactory Implementation

        /// <summary>
        ///     Creates <see cref="IMenuItemViewModel" /> based on the specified registration.
        /// </summary>
        /// <param name="registration">Plugin registration options.</param>
        /// <returns>An instance of <see cref="IMenuItemViewModel" />.</returns>
        public IMenuItemViewModel CreateLauncherMenuItem(IMenuRegistration registration, IMenuPluginLauncher menuLauncherPlugin)
        {
            return CreateLauncherMenuItemImpl(registration, menuLauncherPlugin);
        }

        #endregion

        #region Local Methods

        /// <summary>
        ///     Creates <see cref="IMenuItemViewModel" /> based on the specified registration.
        /// </summary>
        /// <param name="registration">Plugin registration options.</param>
        /// <returns>An instance of <see cref="IMenuItemViewModel" />.</returns>
        private IMenuItemViewModel CreateLauncherMenuItemImpl(IMenuRegistration registration, IMenuPluginLauncher menuLauncherPlugin)
        {
            using (_logger.BeginScope(nameof(CreateLauncherMenuItemImpl)))
            {
                try
                {
                    switch (registration.RegistrationType)
                    {
                        case RegistrationType.Folder:
                            {
                                _logger.LogDebug("Create menu folder {displayName}", registration.DisplayName);

                                var folderMenu = MenuItemViewModel.CreateFolder(registration.MenuType, registration.DisplayName, registration.Visibility, registration.IconResourceType, registration.IconResourceName);
                                ProcessLauncherChildRegistrations(folderMenu, menuLauncherPlugin, registration.Children);

                                return folderMenu;
                            }
                        case RegistrationType.Plugin:
                            {
                                _logger.LogDebug("Create menu item for plugin {displayName}", registration.DisplayName);

                                var consolePlugin = _pluginLoader.Get(registration.PluginType);
                                var consoleLauncherPlugin = _pluginLoader.Get(menuLauncherPlugin.Plugin);

                                var pluginMetadata = new ConsoleMetadata(menuLauncherPlugin.MenuType, consolePlugin.Id, registration.Metadata);
                                var xmlMetadata = string.Empty;
                                if (!pluginMetadata.TrySerialize(out xmlMetadata))
                                {
                                    _logger.LogWarning("Failed to serialize tool metadata for {DisplayName}", consoleLauncherPlugin.Plugin.DisplayName);
                                }

                                var pluginMenu = MenuItemViewModel.CreatePlugin(registration.MenuType, consoleLauncherPlugin.Plugin, _pluginExecutor, registration.Visibility, consolePlugin.Plugin.DisplayName, xmlMetadata, registration.IconResourceType, registration.IconResourceName);

                                return pluginMenu;
                            }
                        case RegistrationType.Separator:
                            {
                                _logger.LogDebug("Create menu separator.");
                                return MenuItemViewModel.CreateSeparator(registration.MenuType, registration.Visibility);
                            }
                        default:
                            {
                                throw new ArgumentException($"{nameof(CreateLauncherMenuItemImpl)}: Unknown menu registration type: {registration.RegistrationType}.");
                            }
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Error while creating menu item.");
                    throw;
                }
            }
        }

        /// <summary>
        ///     Processes <see cref="MenuRegistration" /> children and adds child <see cref="MenuItemViewModel" /> to parent
        ///     <see cref="MenuItemViewModel" />.
        /// </summary>
        /// <param name="parentMenu">Parent menu item.</param>
        /// <param name="childRegistrations">Children menu registrations.</param>
        private void ProcessLauncherChildRegistrations(IMenuItemViewModel parentMenu, IMenuPluginLauncher menuLauncherPlugin, List<IMenuRegistration> childRegistrations)
        {
            using (_logger.BeginScope(nameof(ProcessLauncherChildRegistrations)))
            {
                if (childRegistrations == null || !childRegistrations.Any())
                {
                    return;
                }

                foreach (var menuRegistration in childRegistrations)
                {
                    try
                    {
                        _logger.LogDebug("Process child {displayName} of {parentDisplayName}", menuRegistration.DisplayName, parentMenu.DisplayName);
                        var menuItem = CreateLauncherMenuItem(menuRegistration, menuLauncherPlugin);
                        parentMenu.Children.Add(menuItem);
                        _logger.LogDebug("Added child {displayName} to {parentDisplayName}", menuRegistration.DisplayName, parentMenu.DisplayName);
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, "Error while creating child menu {name}.", menuRegistration.DisplayName ?? menuRegistration.PluginType?.Name);
                    }
                }
            }
        }

        #endregion

        #endregion
    }
}
