using System;

namespace Obvilix.Core.ConsoleExtension.Menu
{
    /// <summary>
    ///     The type that passed execution context to tools from the menu.
    /// </summary>
    internal class MenuPluginLauncher : IMenuPluginLauncher
    {
        #region Constructors

        /// <summary>
        ///     Creates an instance of <see cref="MenuPluginLauncher" />.
        /// </summary>
        /// <param name="menuType">The menu type where tools were launched from.</param>
        /// <param name="plugin">The plugin where the request originated.</param>
        public MenuPluginLauncher(MenuType menuType, Type plugin)
        {
            MenuType = menuType;
            Plugin = plugin;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets the menu type plugin launched from.
        /// </summary>
        public MenuType MenuType { get; private set; }

        /// <summary>
        ///     Gets the plugin implementation.
        /// </summary>
        public Type Plugin { get; private set; }

        #endregion
    }
}
