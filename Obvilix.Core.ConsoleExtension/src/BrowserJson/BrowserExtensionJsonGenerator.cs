/*
 * Builds a JSON menu tree for a browser extension and writes it to menu.json in the output folder.
 * GenerateJson picks the feature names to export and resolves each to a menu registration. It
 * drops registrations that are not visible in Console, have no parent nodes, are not Device menus,
 * or contain no plugin anywhere below them. Each remaining registration becomes a view-model tree
 * through the menu item factory, and ProcessMenuItem converts that tree recursively into
 * BrowserMenuItem nodes under one synthetic root. Icons are embedded as base64, or copied from
 * manifest resources into an images subfolder and referenced by relative path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using CommunityToolkit.Diagnostics;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Obvilix.Core.Common.LocalSystem;
using Obvilix.Core.ConsoleExtension.Menu;
using Obvilix.Core.ConsoleExtension.Plugin.DeviceGroupLauncher;
using Obvilix.Core.ConsoleExtension.Properties;
using Obvilix.Core.ConsoleExtension.XML;
using IFileSystem = Obvilix.Core.Common.LocalSystem.IFileSystem;
using Formatting = Newtonsoft.Json.Formatting;

namespace Obvilix.Core.ConsoleExtension.BrowserJson;

/// <inheritdoc />
internal class BrowserExtensionJsonGenerator : IBrowserExtensionJsonGenerator
{
    private readonly IFileSystem _fileSystem;
    private readonly ILogger<BrowserExtensionJsonGenerator> _logger;
    private readonly IMenuItemFactory _menuItemFactory;
    /// <summary>
    /// Feature names are matched against these DisplayNames, and the first registration in
    /// enumeration order whose name starts with the feature wins.
    /// </summary>
    private readonly IEnumerable<IMenuRegistration> _menuRegistrations;
    /// <summary>
    /// If any entry is a Device launcher for DeviceLauncherPlugin, each exported registration
    /// becomes one item per such launcher instead of a single item.
    /// </summary>
    private readonly IEnumerable<IMenuPluginLauncher> _menuPluginLaunchers;

    public BrowserExtensionJsonGenerator(IFileSystem fileSystem,
        IMenuItemFactory menuItemFactory,
        IEnumerable<IMenuRegistration> menuRegistrations,
        IEnumerable<IMenuPluginLauncher> menuPluginLaunchers,
        ILogger<BrowserExtensionJsonGenerator> logger)
    {   
        _fileSystem = fileSystem;
        _menuRegistrations = menuRegistrations;
        _menuItemFactory = menuItemFactory;
        _menuPluginLaunchers = menuPluginLaunchers;
        _logger = logger;
    }

    public void GenerateJson(string outputFolder)
    {
        // A null feature list falls through to exporting every registered feature.
        GenerateJson(outputFolder, exportFeatures: null);
    }

    public void GenerateJson(string outputFolder, string? exportFeatures)
    {
        using var loggerScope = _logger.BeginScope("GenerateJson()");
        
        _logger.LogDebug("Start");

        List<string> featuresToProcess;

        // Null, empty or whitespace input exports all registrations; otherwise names are trimmed
        // and de-duplicated, so "Remote, Tools ,Remote" becomes ["Remote","Tools"].
        if (string.IsNullOrWhiteSpace(exportFeatures))
        {
            _logger.LogDebug("No Feature parameter included");

            // No Features parameter used
            // Create a list of unique names
            featuresToProcess = _menuRegistrations
                .Select(f => f.DisplayName)
                .Distinct()
                .ToList();
        }
        else
        {
            // If Features are specified, create a list of unique names
            featuresToProcess = exportFeatures.Split(',').Select(f => f.Trim()).Distinct().ToList();
            _logger.LogDebug("Parameter Features: {exportFeatures}",exportFeatures);
        }

        _logger.LogDebug("Applied Features: {exportFeatures}", string.Join(",", featuresToProcess));

        // Runs only after the feature list is built, but still before the root is built or any
        // file is written.
        Guard.IsNotNullOrWhiteSpace(outputFolder, nameof(outputFolder));

        outputFolder = _fileSystem.SanitizePath(outputFolder);

        // The root icon is the RC_16x16 resource serialized into memory and then base64-encoded.
        using var stream = new MemoryStream();
        Resources.RC_16x16.Save(stream);

        // The root and every folder get a fresh GUID, so ToolIDs for these differ between runs.
        BrowserMenuItem root = new BrowserMenuItem
        {
            DisplayName = "Obvilix Software",
            Contexts = ["selection"], 
            ToolID = Guid.NewGuid(),
            Icon = Convert.ToBase64String(stream.ToArray()),
        };

        foreach (var feature in featuresToProcess)
        {
            IMenuRegistration registration;
            try
            {
                // First throws when nothing matches; the catch logs the feature and skips it.
                // Matching is a case-insensitive prefix, so "dev" resolves to a registration named
                // "Device Tools".
                registration = _menuRegistrations.First(r => r.DisplayName.StartsWith(feature, StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Feature not found: {feature}", feature);
                continue;
            }

            _logger.LogDebug("Registering {menuType} menu item {displayName}",registration.MenuType, registration.DisplayName);

            // These filters run before the recursive plugin search, so skipped registrations are
            // never walked.
            if (HiddenOrParentlessOrNotDeviceType(registration))
            {
                continue;
            }

            if (RegistrationContainsPlugins(registration) == false)
            {
                _logger.LogWarning("Registration {displayName} does not contain any plugins.", registration.DisplayName);
                continue;
            }

            var menuItem = _menuItemFactory.CreateMenuItem(registration);
            // This test does not depend on the registration, so either every exported registration
            // is expanded into launcher items or none is.
            if (_menuPluginLaunchers.Any(x => x.MenuType == MenuType.Device && x.Plugin == typeof(DeviceLauncherPlugin)))
            {
                // Replace the device plugin with all the launchers
                foreach (var menuLauncherPlugin in _menuPluginLaunchers.Where(x => x.MenuType == MenuType.Device && x.Plugin == typeof(DeviceLauncherPlugin)))
                {
                    var launcherMenuItem = _menuItemFactory.CreateLauncherMenuItem(registration, menuLauncherPlugin);
                    root.Children.Add(ProcessMenuItem(launcherMenuItem, outputFolder));
                }
                // Skips the plain item so a registration is not emitted twice.
                continue;
            }
            root.Children.Add(ProcessMenuItem(menuItem, outputFolder));
            
        }

        // Properties left null, such as ToolID on separators, are written as JSON nulls.
        var json = JsonConvert.SerializeObject(root, Formatting.Indented);

        // Joined with a backslash and overwritten on every run.
        _fileSystem.WriteAllText(outputFolder + "\\menu.json", json);
    }

    private bool HiddenOrParentlessOrNotDeviceType(IMenuRegistration registration)
    {
        if (!registration.Visibility.HasFlag(MenuItemVisibility.Console))
        {
            _logger.LogDebug("Skipping hidden menu item {displayName}", registration.DisplayName);
            return true;
        }

        // A null and an empty ParentNodes array are treated alike.
        if (registration.ParentNodes?.Any() != true)
        {
            _logger.LogWarning("Registration {displayName} does not have any parent nodes set.", registration.DisplayName);
            return true;
        }

        if (registration.MenuType != MenuType.Device)
        {
            _logger.LogDebug("Skipping non-device menu item {displayName}", registration.DisplayName);
            return true;
        }

        return false;
    }

    private bool RegistrationContainsPlugins(IMenuRegistration registration)
    {
        // Depth-first search; a folder whose subtree holds only folders and separators yields
        // false.
        if (registration.RegistrationType == RegistrationType.Plugin) return true;

        return registration.Children.Exists(childReg => RegistrationContainsPlugins(childReg));
    }

    // takes the view model tree and ends up returning a bastardization that can be represented as json structure
    private BrowserMenuItem ProcessMenuItem(IMenuItemViewModel item, string outputFolder)
    {
        // Opened per call, so recursive calls nest their scopes.
        using var loggerScope = _logger.BeginScope("ProcessMenuItem()");

        _logger.LogDebug("Processing menu item {displayName}", item.DisplayName);

        // Icon starts as the base64 resource icon, or an empty string when the item has none.
        BrowserMenuItem browserMenuItem = new BrowserMenuItem()
        {
            DisplayName = item.DisplayName,
            Contexts = ["selection"],
            Icon = GetIcon(item)
        };

        if (item.MenuItemType is MenuItemType.Plugin or MenuItemType.Folder)
        {
            _logger.LogDebug("Processing plugin properties for {displayName}", item.DisplayName);

            browserMenuItem.DisplayName = item.DisplayName;
            browserMenuItem.Metadata = item.Metadata;

            // When the manifest resource exists, its bytes go to images\<name>.png under the
            // output folder and Icon becomes that relative path; otherwise the base64 icon stays.
            // The images folder must already exist, because FileMode.Create does not create
            // directories.
            if (item.HasIcon)
            {
                var newReference = "images\\" + item.IconResourceName + ".png";

                using (var srcStream = item.IconResourceType.Assembly.GetManifestResourceStream(item.IconResourceName))
                {
                    if (srcStream != null)
                    {
                        using (FileStream outFile = new FileStream(outputFolder + "\\" + newReference, FileMode.Create))
                        {
                            srcStream.CopyTo(outFile);
                            outFile.Flush();
                            outFile.Close();
                            browserMenuItem.Icon = newReference;
                        }
                    }
                }
            }
        }

        switch (item.MenuItemType)
        {
            case MenuItemType.Folder:
                _logger.LogDebug("Processing menu folder {displayName}", item.DisplayName);
                // Folder children are filtered to Console visibility and converted recursively;
                // separators among them get only a name, contexts and icon.
                browserMenuItem.ToolID = Guid.NewGuid();
                var children = item.Children
                    .Where(child => child.Visibility.HasFlag(MenuItemVisibility.Console))
                    .Select(child => ProcessMenuItem(child, outputFolder))
                    .ToList();
                browserMenuItem.Children.AddRange(children);
                break;
            case MenuItemType.Plugin:
                _logger.LogDebug("Processing menu item for plugin {displayName}", item.DisplayName);
                // On success ToolID is the fixed DeviceLauncherPlugin.PluginId, not a value per
                // plugin; on failure ToolID stays null and only an error is logged.
                if (ConsoleMetadata.TryDeserialize(out var consoleMetadata, item.Metadata))
                {
                    browserMenuItem.ToolID = Guid.Parse(DeviceLauncherPlugin.PluginId);
                }
                else
                {
                    _logger.LogError("Failed to parse ToolId for plugin {pluginName}", item.DisplayName);
                }
                break;
            // Separators and unknown types keep the fields set above.
            case MenuItemType.Separator:
            default:
                break;
        }

        return browserMenuItem;
    }

    private string GetIcon(IMenuItemViewModel item)
    {
        using (var stream = new MemoryStream())
        {
            if (item.HasIcon)
            {
                // ResourceManager looks the name up in the resources tied to the given type. A
                // missing entry or a non-Icon object, such as a bitmap, yields only a warning.
                var resourceManager = new ResourceManager(item.IconResourceType);
                var resource = resourceManager.GetObject(item.IconResourceName);
                if (resource is Icon icon)
                {
                    icon.Save(stream);
                }
                else
                {
                    _logger.LogWarning("Resource is not an icon for {ResourceName}", item.IconResourceName);
                }
            }

            // With nothing saved the stream is empty, and the result is an empty string.
            return Convert.ToBase64String(stream.ToArray());
        }
    }
}

/// <summary>
/// Represents a menu item for BrowserExtension JSON.
/// </summary>
public class BrowserMenuItem
{
    /// <summary>
    /// Gets or sets the display name of the menu item.
    /// </summary>
    public string DisplayName { get; set; }

    /// <summary>
    /// Gets or sets the unique identifier of the menu item.
    /// </summary>
    public Guid? ToolID { get; set; }

    /// <summary>
    /// Gets or sets the metadata associated with the menu item.
    /// </summary>
    public string Metadata { get; set; }

    /// <summary>
    /// Gets or sets the icon image associated with this menu item.
    /// </summary>
    public string Icon { get; set; }

    /// <summary>
    /// Gets the list of contexts associated with the menu item.
    /// </summary>
    public string[] Contexts { get; set; }

    /// <summary>
    /// Gets or sets the collection of child menu items.
    /// </summary>
    public List<BrowserMenuItem> Children { get; set; } = new List<BrowserMenuItem>();
}
