using System.Collections.Generic;
using System.Linq;

namespace Obvilix.Core.ConsoleExtension.Menu
{
    /// <summary>
    /// Lists the menu types treated as user menus, User and UserCollection, and answers whether a
    /// given type is one of them.
    /// </summary>
    internal static class UserMenuTypes
    {
        #region Fields

        private static readonly List<MenuType> _userMenuTypes = new List<MenuType>
        {
            MenuType.User,
            MenuType.UserCollection
        };

        #endregion

        #region methods

        public static IReadOnlyList<MenuType> GetMenuTypes()
        {
            // Returns a fresh copy, so callers cannot change the shared static list.
            return _userMenuTypes.ToList();
        }

        public static bool Contains(MenuType menuType)
        {
            return _userMenuTypes.Contains(menuType);
        }

        #endregion
    }
}
