using System;

namespace Obvilix.Core.ConsoleExtension.Node;

/// <summary>
/// Node builder 
/// </summary>
public interface INodeBuilder
{
    /// <summary>
    /// Adds a node to the node tree. This node will appear as a main node (first layer of the tree).
    /// </summary>
    /// <param name="displayName">Name displayed</param>
    /// <param name="description">Friendly descrption to be shown in the ConfigMgr description panel</param>
    /// <param name="id">GUID that IConsoleNode impl can retrieve the node by</param>
    /// <param name="nodeType">type of IConsoleNode implementation</param>
    /// <param name="configure">optional action to configure sub nodes</param>
    /// <returns></returns>
    INodeBuilder AddNode(string displayName, string description, Guid id, Type nodeType, Action<ISubNodeBuilder>? configure = null);
    
    /// <inheritdoc cref="AddNode(string,string,System.Guid,System.Type,System.Action{Obvilix.Core.ConsoleExtension.Node.ISubNodeBuilder}?)"/>
    /// <param name="iconResourceType">Type </param>
    /// <param name="iconResourceName"></param>
    INodeBuilder AddNodeWithIcon(string displayName, string description, Guid id, Type nodeType, Type iconResourceType, string iconResourceName, Action<ISubNodeBuilder>? configure = null);
}
