using System;
using Obvilix.Core.ConsoleExtension.Plugin;

namespace Obvilix.Core.ConsoleExtension.Services
{
    /// <summary>
    /// Maps plugin ids to registered plugin types and resolves them.
    /// </summary>
    public interface IPluginLoader
    {
        ConsolePlugin Get(Guid pluginId);

        ConsolePlugin Get<T>() where T : IPlugin;

        ConsolePlugin Get(Type plugin);

        void Register<T>(Guid pluginId) where T : IPlugin;

        void Register(Guid pluginId, Type pluginType);
    }
}
