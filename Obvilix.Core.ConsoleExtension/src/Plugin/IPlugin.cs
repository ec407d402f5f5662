using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.Core.ConsoleExtension.Plugin
{
    /// <summary>
    /// Base application extension plugin interface, used to execute a ObvilixPlugin
    /// </summary>
    public interface IPlugin
    {
        /// <summary>
        /// The display name displayed in console.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Checks whether the user has permission to launch a obvilix plugin by calling NA action
        /// </summary>
        /// <returns>true if the user has permission to launch a obvilix plugin, else false</returns>
        Task<bool> UserHasPermission();

        /// <summary>
        /// Executes a obvilix plugin action
        /// </summary>
        /// <param name="parameters">Parameters passed to the obvilix plugin</param>
        /// <returns></returns>
        Task Execute(InputParameters parameters);
    }
}
