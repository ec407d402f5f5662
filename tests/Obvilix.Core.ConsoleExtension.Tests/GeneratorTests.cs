using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.LocalSystem;
using Obvilix.Core.ConsoleExtension.BrowserJson;
using Obvilix.Core.ConsoleExtension.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Menu;
using Obvilix.Core.ConsoleExtension.Node;
using Obvilix.Core.ConsoleExtension.Node.RalriLorNode;
using Obvilix.Core.ConsoleExtension.Properties;
using Obvilix.Core.ConsoleExtension.XML;
using Xunit;

namespace Obvilix.Core.ConsoleExtension.Tests;

public class GeneratorTests
{
    private static readonly Guid RootId = Guid.Parse("d8492b0b-c406-4302-b479-c12de51b8016");
    private static readonly Guid ToolsId = Guid.Parse("1c7e3a9d-2b54-4e61-8f0a-5d3b9c7e1a24");

    // Menus go through the menu view models, whose IconImage is a WPF ImageSource that Mono cannot load;
    // the node tree is generated without them.
    [Fact]
    public void GenerateXml_writes_the_root_node_with_the_registrars_nodes_as_children()
    {
        using var host = new ConsoleHost(services =>
        {
            services.CreateNode("Obvilix Software", "A better path to systems management", RootId, typeof(RalriLorRootNode), typeof(Resources), "RC_16x16");
            services.CreateNode("Tools", "Tools node", ToolsId, typeof(Obvilix.Core.ConsoleExtension.Node.TestNode.CoreTestNode1));
        });
        var output = Path.Combine(host.Folder, "xml");

        host.Services.GetRequiredService<IConsoleXmlGenerator>().GenerateXml(output, host.Folder);

        var file = Path.Combine(output, "Nodes", "f10d0965-4b26-4e37-aab5-5400fbbc8eaa", "Obvilix Console Extension.xml");
        var root = XDocument.Load(file).Root;
        XNamespace ns = root.Name.Namespace;
        Assert.Equal(RootId.ToString(), (string)root.Attribute("Id"));
        Assert.Equal("Obvilix.Core.ConsoleExtension.Entry.Node.ConsoleNodeView",
            root.Descendants(ns + "ViewAssemblyDescription").First().Element(ns + "Type")?.Value
            ?? (string)root.Descendants(ns + "ViewAssemblyDescription").First().Attribute("Type"));
        Assert.Contains(root.Descendants(ns + "RootNodeDescription").Concat(root.Descendants(ns + "NodeDescription")),
            e => (string)e.Attribute("Id") == ToolsId.ToString());
    }

    [Fact]
    public void GenerateJson_writes_menu_json_past_a_device_menu_without_plugins()
    {
        using var host = new ConsoleHost(_ => { });
        var generator = new BrowserExtensionJsonGenerator(host.Services.GetRequiredService<IFileSystem>(), null,
            new IMenuRegistration[] { MenuRegistration.CreateFolder("Empty", 0, MenuType.Device, MenuItemVisibility.Console) },
            Array.Empty<IMenuPluginLauncher>(), host.Services.GetRequiredService<ILogger<BrowserExtensionJsonGenerator>>());

        generator.GenerateJson(host.Folder);

        Assert.True(File.Exists(Path.Combine(host.Folder, "menu.json")));
    }
}
