/*
 * Turns menu and node registrations into XML description files, with one folder per parent node
 * GUID under Actions and Nodes in the output folder. GenerateXml drives everything: it prepares
 * the folders and deletes files generated earlier. It then converts each qualifying menu
 * registration into view models through the menu item factory, turns those into ActionDescription
 * trees with ProcessMenuItem and writes one file per parent GUID, merging files that land on the
 * same path. Finally it builds one node tree from the fixed root registration and writes an
 * identical copy under every parent GUID the root lists.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.LocalSystem;
using Obvilix.Core.ConsoleExtension.Menu;
using Obvilix.Core.ConsoleExtension.Node;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

using CommunityToolkit.Diagnostics;

namespace Obvilix.Core.ConsoleExtension.XML
{
    /// <summary>
    /// Generates the XML files based off of menu registrations used by the Obvilix Console Extension.
    /// </summary>
    internal class ConsoleXmlGenerator : IConsoleXmlGenerator
    {
        /// <summary>
        /// The system path operations.
        /// </summary>
        private readonly IFileSystem _fileSystem;

        /// <summary>
        /// The logger for this.
        /// </summary>
        private readonly ILogger<ConsoleXmlGenerator> _logger;

        /// <summary>
        /// The factory for creating menu items from registrations.
        /// </summary>
        private readonly IMenuItemFactory _menuItemFactory;

        /// <summary>
        /// The menu registrations.
        /// </summary>
        private readonly IEnumerable<IMenuRegistration> _menuRegistrations;

        /// <summary>
        /// The node registrations.
        /// </summary>
        private readonly IEnumerable<INodeRegistration> _nodeRegistrations;

        /// <summary>
        /// The plugin launchers.
        /// </summary>
        private readonly IEnumerable<IMenuPluginLauncher> _menuPluginLaunchers;

        /// <summary>
        /// The ability to create plugins.
        /// </summary>
        private readonly IPluginLoader _pluginLoader;

        /// <summary>
        /// The serializer for XML for actions.
        /// </summary>
        private readonly XmlSerializer _actionDescriptionSerializer = new XmlSerializer(typeof(ActionDescription));

        /// <summary>
        /// The serializer for XML for nodes.
        /// </summary>
        private readonly XmlSerializer _nodeSerializer = new XmlSerializer(typeof(RootNodeDescription));

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsoleXmlGenerator"/> class.
        /// </summary>
        /// <param name="pluginLoader">
        /// The plugin loader.
        /// </param>
        /// <param name="fileSystem">
        /// The file system.
        /// </param>
        /// <param name="menuItemFactory">
        /// The menu item factory.
        /// </param>
        /// <param name="menuRegistrations">
        /// The menu registrations.
        /// </param>
        /// <param name="nodeRegistrations">
        /// The node registrations.
        /// </param>
        /// <param name="menuPluginLaunchers">
        /// The menu plugin launchers.
        /// </param>
        /// <param name="logger">
        /// The logger.
        /// </param>
        public ConsoleXmlGenerator(
            IPluginLoader pluginLoader,
            IFileSystem fileSystem,
            IMenuItemFactory menuItemFactory,
            IEnumerable<IMenuRegistration> menuRegistrations,
            IEnumerable<INodeRegistration> nodeRegistrations,
            IEnumerable<IMenuPluginLauncher> menuPluginLaunchers,
            ILogger<ConsoleXmlGenerator> logger)
        {
            // Dependencies are kept as given; the registration and launcher sequences are
            // enumerated afresh inside GenerateXml, the launcher sequence several times per device
            // registration.
            _pluginLoader = pluginLoader;
            _fileSystem = fileSystem;
            _menuRegistrations = menuRegistrations;
            _nodeRegistrations = nodeRegistrations;
            _menuPluginLaunchers = menuPluginLaunchers;
            _menuItemFactory = menuItemFactory;
            _logger = logger;
        }

        /// <summary>
        /// Generates XML files based off of general menu registrations.
        /// </summary>
        /// <param name="outputFolder">
        /// The output folder to write the XML files to.
        /// </param>
        /// <param name="assemblyPath">
        /// The assembly path for plugins to include in the XML files.
        /// </param>
        public void GenerateXml(string outputFolder, string assemblyPath = "")
        {
            using (_logger.BeginScope(nameof(GenerateXml) + "()"))
            {
                _logger.LogInformation("Start");

                // An empty assemblyPath falls back to this assembly's folder, and that resolved
                // value is passed to every helper below; each assembly path written into the XML
                // is this folder combined with an assembly's file name.
                if (string.IsNullOrEmpty(assemblyPath))
                {
                    assemblyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                }

                _logger.LogInformation($"Assembly Path: {assemblyPath}");
                _logger.LogInformation($"Output Path: {outputFolder}");
                // Throws for a null or whitespace output folder before any directory is created or
                // any file deleted.
                Guard.IsNotNullOrWhiteSpace(outputFolder, nameof(outputFolder));

                _logger.LogInformation($"Creating Actions and Node Folder");
                try
                {
                    _logger.LogInformation($"Normalizing path...");
                    // The full path is used only to create the two top-level folders; later steps
                    // combine paths from outputFolder as passed in.
                    string normalizedOutputPath = Path.GetFullPath(outputFolder);
                    _logger.LogInformation($"Normalized Output Path: {normalizedOutputPath}");
                    _fileSystem.CreateDirectory(Path.Combine(normalizedOutputPath, "Actions"));
                    _logger.LogInformation($"Sucessfully created Actions Folder");
                    _fileSystem.CreateDirectory(Path.Combine(normalizedOutputPath, "Nodes"));
                    _logger.LogInformation($"Sucessfully created Nodes Folder");
                }
                catch (Exception ex)
                {
                    // Rethrown after logging, so a folder that cannot be created stops the run
                    // before anything is deleted or written.
                    _logger.LogError(ex, $"error: {ex.Message}");
                    throw;
                }
                // Clean the output folder by deleting ALL Obvilix XML files.
                _logger.LogInformation($"Clean the output folder by deleting any existing Obvilix XML files.");
                // Earlier generated files are removed from the whole tree first; action and node
                // files both carry the prefix this pattern matches. As a result, the existence
                // check in SerializeActionDescriptionToDisk only finds files written earlier in
                // this same run, and it merges into those rather than into stale output.
                foreach (string xmlFile in _fileSystem.GetFiles(outputFolder, "Obvilix*.xml", SearchOption.AllDirectories))
                {
                    _fileSystem.DeleteFile(xmlFile);
                }

                // A registration is written only if it is visible on the console, names at least
                // one parent node and has a plugin somewhere in its subtree; a null ParentNodes
                // counts as empty.
                foreach (IMenuRegistration registration in _menuRegistrations)
                {
                    _logger.LogInformation("Registering {menuType} menu item {displayName}", registration.MenuType, registration.DisplayName);

                    // If it's not printed on the console manu, skip.
                    if (!registration.Visibility.HasFlag(MenuItemVisibility.Console))
                    {
                        _logger.LogInformation("Skipping hidden menu item {displayName}", registration.DisplayName);
                        continue;
                    }

                    // If there are no parent nodes, skip.
                    if (registration.ParentNodes?.Any() != true)
                    {
                        _logger.LogInformation("Registration {displayName} does not have any parent nodes set.", registration.DisplayName);
                        continue;
                    }

                    // If there are no plugins in the registration, skip.
                    if (!RegistrationContainsPlugins(registration))
                    {
                        _logger.LogInformation("Registration {displayName} does not contain any plugins.", registration.DisplayName);
                        continue;
                    }

                    // Built once and reused for every target of this registration that is not
                    // served by a launcher.
                    IMenuItemViewModel menuItem = _menuItemFactory.CreateMenuItem(registration);

                    // If the registration is for a device, process each node for the parent nodes.
                    if (registration.MenuType == MenuType.Device)
                    {
                        // Device registrations ignore their own ParentNodes and fan out across
                        // every device menu type. Example: with types A and B and two launchers
                        // for A, each launcher gets its own launcher item written under A's root
                        // nodes, and the plain menu item is written only under B's root nodes.
                        foreach (MenuType menuType in DeviceMenuTypes.GetMenuTypes())
                        {
                            if (_menuPluginLaunchers.Any(x => x.MenuType == menuType))
                            {
                                foreach (IMenuPluginLauncher menuPluginLauncher in _menuPluginLaunchers.Where(x => x.MenuType == menuType))
                                {
                                    IMenuItemViewModel launcher = _menuItemFactory.CreateLauncherMenuItem(registration, menuPluginLauncher);
                                    // The launcher's own menu type equals menuType here because of
                                    // the filter above.
                                    ProcessMenuRegistrationParentNodes(
                                        outputFolder,
                                        assemblyPath,
                                        launcher,
                                        ConsoleRootNodeIds.Get(menuPluginLauncher.MenuType));
                                }

                                // Skips the plain menu item for a type that already received
                                // launcher items.
                                continue;
                            }

                            ProcessMenuRegistrationParentNodes(
                                outputFolder,
                                assemblyPath,
                                menuItem,
                                ConsoleRootNodeIds.Get(menuType));
                        }

                        // Keeps the device registration from also being written under its own
                        // ParentNodes.
                        continue;
                    }

                    // Process each registration parent node.
                    ProcessMenuRegistrationParentNodes(outputFolder, assemblyPath, menuItem, registration.ParentNodes);
                }

                // Generate the nodes.
                // Find the root node. We start there.
                INodeRegistration rootNode = null;
                // The first registration with the fixed root id wins and the loop stops there, so
                // registrations after it are not logged in this pass.
                foreach (INodeRegistration node in _nodeRegistrations)
                {
                    _logger.LogInformation("Registering node {displayName}", node.DisplayName);

                    if (node.Id == Guid.Parse("d8492b0b-c406-4302-b479-c12de51b8016"))
                    {
                        _logger.LogInformation("Found root node {displayName}", node.DisplayName);
                        rootNode = node;
                        break;
                    }
                }

                if (rootNode == null)
                {
                    // Action files written above stay on disk when this throws, but no node file
                    // is written.
                    throw new Exception("No root node found");
                }

                // The root node should be the last parent node.
                // Tab through the remaining nodes and add children to this node as registered.
                foreach (INodeRegistration node in _nodeRegistrations)
                {
                    // Every other node whose ParentNodes share a GUID with the root's ParentNodes
                    // becomes a direct child of the root; deeper nodes appear only through the
                    // Children of the nodes attached here.
                    if (node.Id == rootNode.Id)
                    {
                        // Don't create a relationship with the root node.
                        continue;
                    }

                    foreach (Guid guid in node.ParentNodes)
                    {
                        if (rootNode.ParentNodes.Contains(guid))
                        {
                            _logger.LogInformation($"Add child node {{displayName}} to parent node {{parentGuid}}", node.DisplayName, guid.ToString());
                            // This adds to the root registration object's own Children collection.
                            rootNode.Children.Add(node);
                        }
                    }
                }

                // The tree is converted once, and the same description object is serialized for
                // every parent GUID below.
                RootNodeDescription consoleExtensionsNode = ProcessNodeRegistration(rootNode, assemblyPath);

                foreach (Guid guid in rootNode.ParentNodes)
                {
                    _logger.LogInformation($"Registering parent node {{parentGuid}}", guid.ToString());

                    // One subfolder per root parent GUID; the FullName of the returned directory
                    // supplies the folder for the file.
                    string nodePath = _fileSystem.CreateDirectory(Path.Combine(outputFolder, "Nodes", guid.ToString())).FullName;
                    string filePath = Path.Combine(nodePath, "Obvilix Console Extension.xml");
                    filePath = _fileSystem.SanitizePath(filePath);

                    // Node files are created outright rather than merged like action files, and
                    // the fixed file name allows one node file per parent folder.
                    using (Stream stream = _fileSystem.CreateFile(filePath))
                    {
                        _logger.LogInformation($"Wrote parent node {{parentGuid}} to {{filePath}}", guid.ToString(), filePath);
                        _nodeSerializer.Serialize(stream, consoleExtensionsNode);
                    }
                }

                _logger.LogInformation("End");
            }
        }

        /// <summary>
        /// Processes the menu registration parent nodes.
        /// </summary>
        /// <param name="outputFolder">
        /// The output folder.
        /// </param>
        /// <param name="assemblyPath">
        /// the assembly path.
        /// </param>
        /// <param name="menuItem">
        /// The menu item.
        /// </param>
        /// <param name="parentNodes">
        /// The parent nodes.
        /// </param>
        private void ProcessMenuRegistrationParentNodes(string outputFolder, string assemblyPath, IMenuItemViewModel menuItem, Guid[] parentNodes)
        {
            // ProcessMenuItem runs inside the loop so each GUID gets a fresh ActionDescription.
            // SerializeActionDescriptionToDisk appends merged groups to the object it receives, so
            // a shared instance would carry one folder's merge into the next.
            foreach (Guid guid in parentNodes)
            {
                ActionDescription action = ProcessMenuItem(menuItem, guid, assemblyPath);

                string nodePath = _fileSystem.CreateDirectory(Path.Combine(outputFolder, "Actions", guid.ToString())).FullName;
                // The file name is derived from the display name, so two menu items with the same
                // display name under the same parent GUID resolve to one file and are merged.
                string filePath = Path.Combine(nodePath, $"Obvilix {menuItem.DisplayName}.xml");
                filePath = _fileSystem.SanitizePath(filePath);

                SerializeActionDescriptionToDisk(filePath, action);
            }
        }

        /// <summary>
        /// Process the menu item.
        /// </summary>
        /// <param name="item">
        /// The menu item.
        /// </param>
        /// <param name="parentNode">
        /// The parent node.
        /// </param>
        /// <param name="assemblyPath">
        /// The full path to the assembly.
        /// </param>
        /// <returns>
        /// The <see cref="ActionDescription"/>.
        /// </returns>
        private ActionDescription ProcessMenuItem(IMenuItemViewModel item, Guid parentNode, string assemblyPath = "")
        {
            using (_logger.BeginScope(nameof(ProcessMenuItem) + "()"))
            {
                _logger.LogDebug("Processing menu item {displayName}", item.DisplayName);

                if (string.IsNullOrEmpty(assemblyPath))
                {
                    assemblyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                }

                // Every action, including separators and nested children, is set to show on the
                // context menu.
                ActionDescription model = new ActionDescription
                {
                    ShowOn = new ShowOn
                    {
                        @string = "ContextMenu"
                    },
                };

                // Shared properties for folders and plugins; separators skip this switch and get
                // no display name or icon.
                switch (item.MenuItemType)
                {
                    case MenuItemType.Folder:
                    case MenuItemType.Plugin:
                        {
                            _logger.LogDebug("Processing plugin properties for {displayName}", item.DisplayName);

                            model.DisplayName = item.DisplayName;
                            model.MnemonicDisplayName = item.DisplayName;
                            model.SelectionMode = "Both";
                            if (item.HasIcon)
                            {
                                // The resource type is the icon type's full name plus .resources,
                                // the compiled resource naming convention, and it is loaded from a
                                // file with that type's assembly file name inside assemblyPath, so
                                // that assembly must be deployed there.
                                model.ImagesDescription = new ImagesDescription
                                {
                                    ImageResourceName = item.IconResourceName,
                                    ResourceAssembly = new ResourceAssembly
                                    {
                                        Assembly = Path.Combine(assemblyPath, Path.GetFileName(item.IconResourceType.Assembly.Location)),
                                        Type = item.IconResourceType.FullName + ".resources",
                                    },
                                };
                            }

                            break;
                        }
                }

                // Sets what differs by item type; a type that matches no case returns with only
                // ShowOn set.
                switch (item.MenuItemType)
                {
                    case MenuItemType.Folder:
                    {
                        _logger.LogDebug("Processing menu folder {displayName}", item.DisplayName);

                        model.Class = "Group";
                        model.SqmDataPoint = 53;

                        // Children are converted recursively with the same parent GUID and path,
                        // skipping those not visible on the console, and nested into ActionGroups
                        // in their original order.
                        foreach (IMenuItemViewModel childViewModel in item.Children)
                        {
                            if (childViewModel.Visibility.HasFlag(MenuItemVisibility.Console))
                            {
                                model.ActionGroups.Add(this.ProcessMenuItem(childViewModel, parentNode, assemblyPath));
                            }
                        }

                        break;
                    }
                    case MenuItemType.Plugin:
                    {
                        _logger.LogDebug("Processing menu item for plugin {displayName}", item.DisplayName);

                        // The loader resolves the plugin from the item's plugin type, and the
                        // plugin's Id becomes the action's namespace GUID.
                        ConsolePlugin plugin = _pluginLoader.Get(item.PluginType);

                        model.Class = "AssemblyType";
                        model.NamespaceGuid = plugin.Id;
                        model.Description = item.Metadata;
                        // Both the permission check and the execute call go to the ConsoleMenuItem
                        // type in this assembly, located by this assembly's file name under
                        // assemblyPath.
                        model.ActionStateAssembly = new ActionStateAssembly
                        {
                            Assembly = Path.Combine(assemblyPath, Path.GetFileName(Assembly.GetExecutingAssembly().Location)),
                            Method = "UserHasPermission",
                            Type = "Obvilix.Core.ConsoleExtension.Entry.Menu.ConsoleMenuItem",
                        };
                        model.ActionAssembly = new ActionAssembly
                        {
                            Assembly = Path.Combine(assemblyPath, Path.GetFileName(Assembly.GetExecutingAssembly().Location)),
                            Method = "Execute",
                            Type = "Obvilix.Core.ConsoleExtension.Entry.Menu.ConsoleMenuItem",
                        };

                        // Only user and user-group items get a match rule tested against the
                        // resource type substitution; every other menu type leaves MatchPattern
                        // unset.
                        switch (item.MenuType)
                        {
                            case MenuType.User:
                                {
                                    model.MatchPattern = 4.ToString();
                                    model.MatchValueToTest = "##SUB:ResourceType##";
                                    break;
                                }

                            case MenuType.UserGroup:
                                {
                                    model.MatchPattern = 3.ToString();
                                    model.MatchValueToTest = "##SUB:ResourceType##";
                                    break;
                                }
                        }

                        break;
                    }

                    case MenuItemType.Separator:
                    {
                        _logger.LogDebug("Processing menu separator");

                        // Separators carry only their class and the ShowOn set above.
                        model.Class = "Separator";
                        break;
                    }
                }

                // Returned without being saved; the caller writes it to disk, and recursive calls
                // place it inside the parent's ActionGroups.
                return model;
            }
        }

        /// <summary>
        /// Processes a root node registration.
        /// </summary>
        /// <param name="item">The root node to process.</param>
        /// <param name="assemblyPath">The full path to the assembly.</param>
        /// <returns>The root node description.</returns>
        private RootNodeDescription ProcessNodeRegistration(INodeRegistration item, string assemblyPath = "")
        {
            using (_logger.BeginScope(nameof(ProcessNodeRegistration) + "()"))
            {
                _logger.LogDebug("Processing node {displayName}", item.DisplayName);

                if (string.IsNullOrEmpty(assemblyPath))
                {
                    assemblyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                }

                // NamespaceGuid and Id are both the registration id as a string, and every node
                // uses the same view type from this assembly.
                var node = new RootNodeDescription
                {
                    DisplayName = item.DisplayName,
                    NamespaceGuid = item.Id.ToString(),
                    Id = item.Id.ToString(),
                    ViewAssemblyDescriptions = new RootNodeDescriptionViewAssemblyDescriptions
                    {
                        ViewAssemblyDescription = new RootNodeDescriptionViewAssemblyDescriptionsViewAssemblyDescription
                        {
                            Assembly = Path.Combine(assemblyPath, Path.GetFileName(Assembly.GetExecutingAssembly().Location)),
                            Type = "Obvilix.Core.ConsoleExtension.Entry.Node.ConsoleNodeView",
                        },
                    },
                };

                // An icon needs both a resource type and a non-blank name; the same resource
                // assembly is then written at node level and inside the image description.
                if (item.IconResourceType != null && !string.IsNullOrWhiteSpace(item.IconResourceName))
                {
                    _logger.LogDebug("Processing icon {iconResourceName} for {displayName}", item.IconResourceName, item.DisplayName);

                    node.ResourceAssembly = new RootNodeDescriptionResourceAssembly()
                    {
                        Assembly = Path.Combine(assemblyPath, Path.GetFileName(item.IconResourceType.Assembly.Location)),
                        Type = item.IconResourceType.FullName + ".resources",
                    };

                    node.ImagesDescription = new RootNodeDescriptionImagesDescription
                    {
                        ImageResourceName = item.IconResourceName,
                        ResourceAssembly = new RootNodeDescriptionImagesDescriptionResourceAssembly
                        {
                            Assembly = Path.Combine(assemblyPath, Path.GetFileName(item.IconResourceType.Assembly.Location)),
                            Type = item.IconResourceType.FullName + ".resources",
                        },
                    };
                }

                // Recursion follows Children to any depth and produces nested ChildNodes in
                // registration order.
                foreach (INodeRegistration childItem in item.Children)
                {
                    _logger.LogDebug("Processing child item {childDisplayName} for {displayName}", childItem.DisplayName, item.DisplayName);
                    node.ChildNodes.Add(this.ProcessNodeRegistration(childItem, assemblyPath));
                }

                return node;
            }
        }

        /// <summary>
        /// Checks to see if registration contains any plugins.
        /// </summary>
        /// <param name="registration">The registration to check.</param>
        /// <returns>True if contains any plugins; otherwise false.</returns>
        private bool RegistrationContainsPlugins(IMenuRegistration registration)
        {
            // Depth-first search that returns true at the first Plugin registration it finds, so a
            // folder holding only folders without plugins yields false.
            if (registration.RegistrationType == RegistrationType.Plugin)
            {
                return true;
            }

            foreach (IMenuRegistration childRegistration in registration.Children)
            {
                if (this.RegistrationContainsPlugins(childRegistration))
                {
                    return true;
                }
            }

            return false;
        }

        private void SerializeActionDescriptionToDisk(string filePath, ActionDescription actionDescription)
        {
            ActionDescription xml;
            // Any existing file here was written earlier in this run, because old files were
            // deleted at the start. Its groups are merged into the new description instead of
            // being lost. Example: writing a folder with item B over an existing folder holding A
            // leaves B, then a separator, then A.
            if (_fileSystem.FileExists(filePath))
            {
                _logger.LogInformation($"XML file {{filePath}} exists and will be modified.", filePath);
                // The read stream is closed at the end of this block, before CreateFile opens the
                // same path for writing.
                using (Stream xmlFile = _fileSystem.OpenFile(filePath, FileMode.Open, FileAccess.Read))
                {
                    xml = (ActionDescription)_actionDescriptionSerializer.Deserialize(xmlFile);

                    // A name mismatch is only logged; the merge goes ahead, and the new
                    // description's top-level values are the ones written.
                    if (!string.Equals(xml.DisplayName, actionDescription.DisplayName, StringComparison.OrdinalIgnoreCase))
                    {
                        _logger.LogWarning($"The XML file {{filePath}} contains a different menu {{existingMenu}} than what we are trying to add {{newMenu}}.", filePath, xml.DisplayName, actionDescription.DisplayName);
                    }

                    // Add a separator.
                    actionDescription.ActionGroups.Add(new ActionDescription
                    {
                        Class = "Separator",
                        ShowOn = new ShowOn
                        {
                            @string = "ContextMenu",
                        },
                    });

                    // Add all the menu items to the existing one.
                    actionDescription.ActionGroups.AddRange(xml.ActionGroups);
                }
            }

            // The whole description, merged or not, is written to the path here.
            Stream stream = _fileSystem.CreateFile(filePath);
            try
            {
                _actionDescriptionSerializer.Serialize(stream, actionDescription);
                _logger.LogInformation($"Wrote XML file to {{filePath}}.", filePath);
            }
            finally
            {
                // Disposed in finally so the file handle is released even when serialization
                // throws.
                stream?.Dispose();
            }
        }
    }
}
