using System.Linq;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;

namespace Obvilix.Core.ConsoleExtension.Menu;

/// <summary>
/// Factory for constructing the menu item tree
/// </summary>
internal interface IMenuItemFactory
{
    /// <summary>
    /// Constructs a menu item to be placed in the menu item tree.
    /// </summary>
    /// <param name="registration">Menu registration to create the tree from</param>
    /// <returns>Fully constructed menu item with all its children</returns>
    IMenuItemViewModel CreateMenuItem(IMenuRegistration registration);
    
    IMenuItemViewModel CreateLauncherMenuItem(IMenuRegistration registration, IMenuPluginLauncher menuLauncherPlugin);
}
