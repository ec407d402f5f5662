using System;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.Core.ConsoleExtension.Services
{
    /// <summary>
    /// Starts console plugins after the licence and permission checks.
    /// </summary>
    public interface IPluginExecutor
    {
        Task Start(Guid plugin, InputParameters inputs);

        Task Start<T>(InputParameters inputs = null) where T : IPlugin;

        Task Start(Type plugin, InputParameters inputs);

        void Shutdown();
    }
}
