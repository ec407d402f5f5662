/*
 * Context menu for devices: on construction it passes only Device-type registrations to the base
 * loader, which further keeps just those visible in nested tools.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels
{
    internal class DeviceContextMenuViewModel : ContextMenuViewModel, IDeviceContextMenuViewModel
    {
        public DeviceContextMenuViewModel(IEnumerable<IMenuRegistration> menuRegistrations, IMenuItemFactory menuItemFactory,
            ILogger<ContextMenuViewModel> logger)
            : base(menuItemFactory, logger)
        {
            LoadMenuItems(menuRegistrations.Where(x => x.MenuType == MenuType.Device));
        }
    }
}
