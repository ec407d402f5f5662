using System.Collections.ObjectModel;

namespace Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;

/// <summary>
/// ViewModel for the context menu that appears when the menu button is clicked in console.
/// </summary>
public interface IContextMenuViewModel
{
    /// <summary>
    /// The menu items in the context menu
    /// </summary>
    public ObservableCollection<IMenuItemViewModel> MenuItems { get; }
}
