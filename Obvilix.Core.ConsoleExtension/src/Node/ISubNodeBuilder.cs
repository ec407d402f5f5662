using System;

namespace Obvilix.Core.ConsoleExtension.Node;

/// <summary>
/// Node builder within tools node
/// </summary>
public interface ISubNodeBuilder
{
    /// <summary>
    /// Adds a node to the node tree.
    /// </summary>
    /// <param name="displayName">Name displayed</param>
    /// <param name="description">Friendly descrption to be shown in the ConfigMgr description panel</param>
    /// <param name="id">GUID that IConsoleNode impl can retrieve the node by</param>
    /// <param name="nodeType">type of IConsoleNode implementation</param>
    /// <param name="configure">optional action to configure sub nodes</param>
    /// <returns></returns>
    ISubNodeBuilder AddNode(string displayName, string description, Guid id, Type nodeType,
        Action<ISubNodeBuilder> configure);
    
    /// <inheritdoc cref="AddNode(string,string,System.Guid,System.Type,System.Action{Obvilix.Core.ConsoleExtension.Node.ISubNodeBuilder})"/>
    /// <param name="iconResourceType">Type </param>
    /// <param name="iconResourceName"></param>
    ISubNodeBuilder AddNodeWithIcon(string displayName, string description, Guid id, Type nodeType, Type iconResourceType,
        string iconResourceName, Action<ISubNodeBuilder> configure);
}
