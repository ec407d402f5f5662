/*
 * Context menu for users: on construction it passes only registrations of type User to the base
 * loader, so UserCollection ones are left out, and the base keeps those visible in nested tools.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels
{
    internal class UserContextMenuViewModel : ContextMenuViewModel, IUserContextMenuViewModel
    {
        public UserContextMenuViewModel(IEnumerable<IMenuRegistration> menuRegistrations, IMenuItemFactory menuItemFactory,
            ILogger<ContextMenuViewModel> logger)
            : base(menuItemFactory, logger)
        {
            LoadMenuItems(menuRegistrations.Where(x => x.MenuType == MenuType.User));
        }
    }
}
