// Stand-in for the ConfigMgr console SDK (Microsoft.ConfigurationManagement.AdminConsole.Schema): the console's
// objects for the extension XML it read (actions, assemblies, views). Written from the callers in Obvilix.Core.ConsoleExtension; only the
// members they use.
using System;

namespace Microsoft.ConfigurationManagement.AdminConsole.Schema
{
    /// <summary>A menu action as the console read it from an action XML file.</summary>
    public class ActionDescription
    {
        public string DisplayName { get; set; }

        /// <summary>The action's description text (Obvilix.Core.ConsoleExtension stores its console metadata there).</summary>
        public string DisplayDescription { get; set; }

        /// <summary>Id of the action (Obvilix.Core.ConsoleExtension: the plug-in id).</summary>
        public Guid NamespaceGuid { get; set; }
    }

    /// <summary>An action entry of the console XML (Obvilix.Core.ConsoleExtension aliases the name only).</summary>
    public class Action
    {
    }

    /// <summary>An assembly named in the console XML.</summary>
    public class AssemblyDescription
    {
    }

    /// <summary>The view assembly and class named in a node's XML.</summary>
    public class ViewAssemblyDescription
    {
    }
}
