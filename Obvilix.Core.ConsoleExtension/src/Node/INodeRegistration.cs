using System;
using System.Collections.Generic;

namespace Obvilix.Core.ConsoleExtension.Node;

/// <summary>
/// Console Node Registration to build the node tree
/// </summary>
internal interface INodeRegistration
{
    /// <summary>
    /// List of any children the Node should have.
    /// </summary>
    List<INodeRegistration> Children { get; }

    /// <summary>
    /// Name of Display
    /// </summary>
    string DisplayName { get; }

    /// <summary>
    /// Friendly display description
    /// </summary>
    string Description { get; }

    /// <summary>
    /// Guid that ties an IConsolenode implementation to this tree node
    /// </summary>
    Guid Id { get; }

    /// <summary>
    /// The display name of the icon associated with the node.
    /// </summary>
    string IconResourceName { get; }

    /// <summary>
    /// The type of the resource containing the icon.
    /// </summary>
    Type IconResourceType { get; }

    int Level { get; }

    /// <summary>
    /// If not null, which other nodes to put this node underneath.
    /// </summary>
    Guid[] ParentNodes { get; }

    /// <summary>
    /// type of the IConsoleNode impl
    /// </summary>
    Type NodeType { get; }
}
