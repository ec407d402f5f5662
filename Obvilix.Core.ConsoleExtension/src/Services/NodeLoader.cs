/*
 * Keeps a process-wide two-way registry between node GUIDs and node types, and resolves node
 * instances from the IoC container by either key. Both dictionaries are static, so registrations
 * made through any instance, or through the static RegisterPlugin, are shared by every NodeLoader.
 * Registration refuses a GUID or type already present, which keeps the two maps one-to-one. Get
 * looks the key up in the matching map, then asks the container for the type, logging and
 * rethrowing container failures.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Node;

namespace Obvilix.Core.ConsoleExtension.Services;

internal class NodeLoader : INodeLoader
{
    /// <summary>
    /// Each registration writes this map and _nodesByType together, with key and value swapped, so
    /// each map mirrors the other.
    /// </summary>
    private static readonly ConcurrentDictionary<Guid, Type> _nodesByGuid = new();
    private static readonly ConcurrentDictionary<Type, Guid> _nodesByType = new();
    private readonly IIocContainer _iocContainer;
    /// <summary>
    /// Log entries from this class are written under the PluginLoader category.
    /// </summary>
    private readonly ILogger<PluginLoader> _logger;

    public NodeLoader(IIocContainer iocContainer, ILogger<PluginLoader> logger)
    {
        _iocContainer = iocContainer;
        _logger = logger;
    }

    public IConsoleNode Get(Guid nodeId)
    {
        // An unregistered GUID throws ArgumentException instead of returning null.
        if (!_nodesByGuid.TryGetValue(nodeId, out Type pluginType))
        {
            throw new ArgumentException($"Node with ID {nodeId} was not found");
        }

        try
        {
            return (IConsoleNode)_iocContainer.GetService(pluginType);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, $"Falied to load node {{nodeId}}.", nodeId);
            throw;
        }
    }

    public IConsoleNode Get<T>() where T : IConsoleNode
    {
        return Get(typeof(T));
    }

    public IConsoleNode Get(Type node)
    {
        // This lookup only confirms the type is registered; the GUID it finds is not used
        // afterwards.
        if (!_nodesByType.TryGetValue(node, out Guid guid))
        {
            throw new ArgumentException($"Node with type {node} was not found");
        }

        try
        {
            return (IConsoleNode)_iocContainer.GetService(node);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, $"Falied to load plugin {{nodeName}}.", node.Name);
            throw;
        }
    }

    /// <summary>
    /// Both duplicate checks run before either write, so a rejected call leaves both maps
    /// unchanged. For example, after registering type A under G1, registering B under G1 fails the
    /// ID check, and registering A under G2 fails the type check.
    /// </summary>
    public void Register<T>(Guid nodeId) where T : IConsoleNode
    {
        if (_nodesByGuid.ContainsKey(nodeId))
        {
            throw new ArgumentException($"Node with ID {nodeId} already registered to type ${_nodesByGuid[nodeId]}");
        }

        if (_nodesByType.ContainsKey(typeof(T)))
        {
            throw new ArgumentException($"Type {typeof(T)} already registered to ID ${_nodesByType[typeof(T)]}");
        }

        // No IConsoleNode check is needed here, because the generic constraint already guarantees
        // it.
        _nodesByGuid[nodeId] = typeof(T);
        _nodesByType[typeof(T)] = nodeId;
    }

    public void Register(Guid nodeId, Type nodeType)
    {
        RegisterPlugin(nodeId, nodeType);
    }

    /// <summary>
    /// Static and internal, so code in this assembly can register nodes without an instance; it
    /// writes the same static maps as Register.
    /// </summary>
    internal static void RegisterPlugin(Guid nodeId, Type nodeType)
    {
        if (_nodesByGuid.ContainsKey(nodeId))
        {
            throw new ArgumentException($"Node with ID {nodeId} already registered to type ${_nodesByGuid[nodeId]}");
        }

        if (_nodesByType.ContainsKey(nodeType))
        {
            throw new ArgumentException($"Type {nodeType} already registered to ID ${_nodesByType[nodeType]}");
        }

        // The interface check runs after the duplicate checks, so an already-registered ID or type
        // reports the duplicate instead of the type error.
        if (typeof(IConsoleNode).IsAssignableFrom(nodeType))
        {
            _nodesByGuid[nodeId] = nodeType;
            _nodesByType[nodeType] = nodeId;
        }
        else
        {
            throw new ArgumentException("Type must be of type IConsoleNode", nameof(nodeType));
        }
    }
}
