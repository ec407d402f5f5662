using System;
using Obvilix.Core.ConsoleExtension.Node;

namespace Obvilix.Core.ConsoleExtension.Services
{
    /// <summary>
    /// Maps console node ids to registered node types and resolves them.
    /// </summary>
    public interface INodeLoader
    {
        IConsoleNode Get(Guid nodeId);

        IConsoleNode Get<T>() where T : IConsoleNode;

        IConsoleNode Get(Type node);

        void Register<T>(Guid nodeId) where T : IConsoleNode;

        void Register(Guid nodeId, Type nodeType);
    }
}
