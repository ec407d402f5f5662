using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Plugin;

namespace Obvilix.Core.ConsoleExtension.Menu;

/// <summary>
/// Menu Registration containing all information to build a menu tree.
/// </summary>
internal interface IMenuRegistration
{
    /// <summary>
    /// List of any children the Menu Item should have.
    /// </summary>
    List<IMenuRegistration> Children { get; }

    /// <summary>
    /// The name the menu item will have in the console.
    /// </summary>
    string DisplayName { get; }


    /// <summary>
    /// The display name of the icon associated with the menu item.
    /// </summary>
    string IconResourceName { get; }

    /// <summary>
    /// The type of the resource containing the icon.
    /// </summary>
    Type IconResourceType { get; }
    
    int Level { get; }

    /// <summary>
    /// Determines which root menu item the menu item should be placed under in ConfigMgr.
    /// </summary>
    MenuType MenuType { get; }
    
    /// <summary>
    /// Optional metadata to be passed during plugin execution.
    /// </summary>
    string Metadata { get; }
    
    /// <summary>
    /// The guid of the CM42 menu item to display are underneath.
    /// </summary>
    Guid[] ParentNodes { get; }

    /// <summary>
    /// Plugin type to execute.
    /// </summary>
    Type PluginType { get; }

    /// <summary>
    /// Determines what the menu item will do when clicked in console.
    /// </summary>
    RegistrationType RegistrationType { get; }

    /// <summary>
    /// Determines if the menu item can be viewed in CM Console, or only in tools nodes.
    /// </summary>
    MenuItemVisibility Visibility { get; }
}
