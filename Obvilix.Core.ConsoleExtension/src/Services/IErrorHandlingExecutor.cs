using System;
using System.Threading.Tasks;

namespace Obvilix.Core.ConsoleExtension.Services
{
    /// <summary>
    /// Runs an action and shows its failure to the user; true when it completed.
    /// </summary>
    public interface IErrorHandlingExecutor
    {
        Task<bool> ExecuteAsync(Func<Task> action, IPluginExecutor executor);
    }
}
