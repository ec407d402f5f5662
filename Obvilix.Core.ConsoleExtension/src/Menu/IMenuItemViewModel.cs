using System;
using System.Collections.ObjectModel;
using System.Windows.Media;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Plugin.DeviceGroupLauncher;
using Obvilix.Core.ConsoleExtension.Properties;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.Core.ConsoleExtension.Menu;

/// <summary>
/// View Model / UseCase for an individual menu item.
/// </summary>
public interface IMenuItemViewModel
{
    /// <summary>
    /// The children of this menu item.
    /// </summary>
    public ObservableCollection<IMenuItemViewModel> Children { get; }

    /// <summary>
    /// Executes a menu item.
    /// </summary>
    public RelayCommand<InputParameters> Command { get; }

    /// <summary>
    /// Menu item display name. This is what gets shown in console.
    /// </summary>
    public string DisplayName { get; }

    /// <summary>
    /// Provides information on whether an icon image is set for the menu item.
    /// </summary>
    public bool HasIcon { get; }

    /// <summary>
    /// Icon image used in the menu item.
    /// </summary>
    public ImageSource IconImage { get; }

    /// <summary>
    /// The display name of the icon image associated with this menu.
    /// </summary>
    public string IconResourceName { get; }

    /// <summary>
    /// The type of the resource that the icon image belongs to.
    /// </summary>
    public Type IconResourceType { get; }

    /// <summary>
    /// The type of menu item.
    /// </summary>
    MenuItemType MenuItemType { get; }
    
    /// <summary>
    /// Optional metadata to be passed to the plugin when it is executed.  
    /// </summary>
    public string Metadata { get; }

    /// <summary>
    /// Menu type the menu item belongs to.
    /// </summary>
    public MenuType MenuType { get; }

    /// <summary>
    /// Plugin type to be resolved from the IOC container, initialized and executed.
    /// </summary>
    public Type PluginType { get; }

    /// <summary>
    /// Visibility of the menu item in Console, or inside tools node.
    /// </summary>
    public MenuItemVisibility Visibility { get; }
}
