/*
 * Builds a context menu's item list once from menu registrations. It keeps only the registrations
 * marked visible in nested tools and turns each into an item view model through the menu item
 * factory. A semaphore serializes loads, and a list that already holds items is never reloaded.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using CommunityToolkit.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Plugin;

namespace Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels
{
    internal class ContextMenuViewModel : IContextMenuViewModel
    {
        private readonly ILogger<ContextMenuViewModel> _logger;
        private readonly IMenuItemFactory _menuItemFactory;
        private readonly SemaphoreSlim _loadLock = new SemaphoreSlim(1, 1);

        public ContextMenuViewModel(IMenuItemFactory menuItemFactory, ILogger<ContextMenuViewModel> logger)
        {
            _menuItemFactory = menuItemFactory;
            _logger = logger;
        }

        public ObservableCollection<IMenuItemViewModel> MenuItems { get; } =
            new ObservableCollection<IMenuItemViewModel>();

        protected void LoadMenuItems(IEnumerable<IMenuRegistration> registrations)
        {
            // A null argument throws here, outside the try, so it is not logged.
            Guard.IsNotNull(registrations, nameof(registrations));
            
            try
            {
                // The semaphore together with the emptiness check means concurrent or repeated
                // calls load the list at most once; the early return still releases the semaphore
                // in finally.
                _loadLock.Wait();

                if (MenuItems.Any())
                {
                    return;
                }

                foreach (var menuRegistration in registrations)
                {
                    if (menuRegistration.Visibility.HasFlag(MenuItemVisibility.NestedTools))
                    {
                        var registration = _menuItemFactory.CreateMenuItem(menuRegistration);
                        MenuItems.Add(registration);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, not thrown. Items added before the failure stay in the list,
                // and because it is then non-empty, later calls will not retry.
                _logger.LogError(ex, "Error while loading menu items.");
            }
            finally
            {
                _loadLock.Release();
            }
        }
    }
}
