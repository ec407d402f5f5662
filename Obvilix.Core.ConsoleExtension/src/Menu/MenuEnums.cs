using System;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Plugin;

namespace Obvilix.Core.ConsoleExtension.Menu;

/// <summary>
/// The type of a menu item.
/// </summary>
public enum MenuItemType
{
    /// <summary>
    /// A menu that contains nested menu items.
    /// </summary>
    Folder,
    
    /// <summary>
    /// Represents a menu item that contains a plugin which is executed when the item is clicked.
    /// </summary>
    Plugin,
    
    /// <summary>
    /// A divider that is placed between categories of menu items, added as separate sub menus when plugins are added.
    /// </summary>
    Separator,
}

/// <summary>
/// Flags enum to indicate where a menu item should be visible
/// </summary>
[Flags]
public enum MenuItemVisibility
{
    /// <summary>
    /// Tools Node, which shows up in the nested tools and all nested tools nodes.
    /// </summary>
    NestedTools   = 0b_0001,
    
    /// <summary>
    /// Console, which shows up in the menus of the console.
    /// </summary>
    Console = 0b_0010
}

/// <summary>
/// The type of menu, corresponds to the AdminUI Extensions inside SCCMs XmlStorage\Extensions\UIExtensions folder.
/// </summary>
public enum MenuType
{
    /// <summary>
    /// Undefined.
    /// </summary>
    Undefined,
    
    /// <summary>
    /// Adds the menu to the Administrative User console node.
    /// </summary>
    AdministrativeUser,
    
    /// <summary>
    /// Adds the menu to the Application Management console node.
    /// </summary>
    Application,
    
    /// <summary>
    /// Adds the menu to an individual Application Deployment Type console node.
    /// </summary>
    ApplicationDeploymentType,
    
    /// <summary>
    /// Adds the menu to an individual Application console node.
    /// </summary>
    ApplicationNode,
    
    /// <summary>
    /// Add the menu to the Asset Intelligence Installed Software console node.
    /// </summary>
    AssetIntelligenceInstalledSoftware,
    
    /// <summary>
    /// Adds the menu to the Operating System > Boot images console node.
    /// </summary>
    BootImage,
    
    /// <summary>
    /// Adds the menu to the Client Health console node.
    /// </summary>
    ClientHealth,
    
    /// <summary>
    /// Adds the menu to the Client Settings console node.
    /// </summary>
    ClientSettings,
    
    /// <summary>
    /// Adds the menu to the Management Insights console node.
    /// </summary>
    Content,
    
    /// <summary>
    /// Adds the menu to the Deployments console node.
    /// </summary>
    Deployment,
    
    /// <summary>
    /// Adds the menu to each Device's context menu, under All Systems.
    /// </summary>
    Device,
    
    /// <summary>
    /// Adds the menu to each Device Collection context menu, under All Systems.
    /// </summary>
    DeviceCollection,
    
    /// <summary>
    /// Adds the menu to the Devices node under Assets and and Compliance.
    /// </summary>
    DevicesNode,
    
    /// <summary>
    /// Adds the menu to the Discovery services console node.
    /// </summary>
    Discovery,
    
    /// <summary>
    /// Adds the menu to the Distribution Point console node.
    /// </summary>
    DistributionPoint,
    
    /// <summary>
    /// Adds the menu to the Operating System > Drivers console node.
    /// </summary>
    DriverPackage,
    
    /// <summary>
    /// Add the menu to the Operating System > Image console node.
    /// </summary>
    ImagePackage,
    
    /// <summary>
    /// Add the menu to the Malware Detected console node.
    /// </summary>
    MalwareDetected,
    
    /// <summary>
    /// Add the menu to the Operating System > Images console node.
    /// </summary>
    OsImagesNode,
    
    /// <summary>
    /// Add the menu to the Operating System > Upgrade Packages console node.
    /// </summary>
    OsInstallPackage,
    
    /// <summary>
    /// Add the menu to the Software Library > Packages console node.
    /// </summary>
    Package,
    
    /// <summary>
    /// Add the menu to the Packages console node in Software Library and Monitoring.
    /// </summary>
    PackageNode,

    /// <summary>
    /// Add the menu to the Queries console node.
    /// </summary>
    Queries,

    /// <summary>
    /// Add the menu to the Security Scopes console node.
    /// </summary>
    SecurityScopes,
    
    /// <summary>
    /// Add the menu to each Software Update's context menu.
    /// </summary>
    SoftwareUpdate,
    
    /// <summary>
    /// Add the menu to the Software Update Deployment console node.
    /// </summary>
    SoftwareUpdateDeployment,

    /// <summary>
    /// Add the menu to the Software Update Group console node.
    /// </summary>
    SoftwareUpdateGroup,
    
    /// <summary>
    /// Add the menu ot the Software Updates > Software Update Packages console node.
    /// </summary>
    SoftwareUpdatePackage,

    /// <summary>
    /// Add the menu to the Software Udpates console node.
    /// </summary>
    SoftwareUpdatesNode,

    /// <summary>
    /// Add the menu to the Operating System > Task Sequences console node.
    /// </summary>
    TaskSequence,

    /// <summary>
    /// Add the menu to the Updates and Servicing node in Software Library.
    /// </summary>
    UpdatesAndServicing,

    /// <summary>
    /// Add the menu to each user's context menu, under All Users and User Groups
    /// </summary>
    User,

    /// <summary>
    /// Add the menu to each User Collection's context menu, under All Users and User Groups.
    /// </summary>
    UserCollection,

    /// <summary>
    /// Add the menu to the User Discovery console node in Administration.
    /// </summary>
    UserDiscovery,

    /// <summary>
    /// Add the menu to the Users node under Assets and Compliance.
    /// </summary>
    UsersNode,

    /// <summary>
    /// Add the menu to each User Group's context menu, under All Users and User Groups
    /// </summary>
    UserGroup
}

/// <summary>
/// What type of registration it is.
/// </summary>
internal enum RegistrationType
{
    /// <summary>
    /// Folders serve as replacements for sub menus.
    /// </summary>
    Folder,

    /// <summary>
    /// Plugins are the meat and potatoes of the menu.
    /// </summary>
    Plugin,

    /// <summary>
    /// Visual separator to go between folder structures.
    /// </summary>
    Separator,
}
