using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using Obvilix.Core.Common;

namespace Obvilix.Core.ConsoleExtension.Services
{
    /// <summary>
    /// Runs work on the WPF dispatcher; fails when there is none.
    /// </summary>
    public interface IUiDispatcher
    {
        Result Invoke(Action action);

        Result Invoke(Action action, DispatcherPriority dispatcherPriority);

        Result Invoke(Action action, DispatcherPriority dispatcherPriority, CancellationToken cancellationToken);

        Task<Result> InvokeAsync(Action action);

        Task<Result> InvokeAsync(Action action, DispatcherPriority dispatcherPriority);

        Task<Result> InvokeAsync(Action action, DispatcherPriority dispatcherPriority, CancellationToken cancellationToken);

        Task<Result<T>> InvokeAsync<T>(Func<T> action);

        Task<Result<T>> InvokeAsync<T>(Func<T> action, DispatcherPriority dispatcherPriority);

        Task<Result<T>> InvokeAsync<T>(Func<T> action, DispatcherPriority dispatcherPriority, CancellationToken cancellationToken);
    }
}
