// Stand-in for the ConfigMgr console SDK (Microsoft.ConfigurationManagement.AdminConsole): a view that the console
// loads for a node described in the extension's node XML. Written from its implementer in Obvilix.Core.ConsoleExtension (ConsoleNodeView).
using System;
using System.Xml;
using Microsoft.ConfigurationManagement.AdminConsole.Schema;

namespace Microsoft.ConfigurationManagement.AdminConsole
{
    public interface IConsoleView2
    {
        /// <summary>Type of the controller the console creates for the view.</summary>
        Type TypeOfViewController { get; }

        /// <summary>Type of the view the console shows.</summary>
        Type TypeOfView { get; }

        bool TryConfigure(ref XmlElement persistedConfigurationData);

        bool TryInitialize(ScopeNode scopeNode, AssemblyDescription resourceAssembly, ViewAssemblyDescription viewDetail);
    }
}
