/*
 * A one-shot gate shared by all callers: PrerequisitesComplete completes a single
 * TaskCompletionSource, and every WaitForPrerequisites call awaits that same task, so waiters that
 * arrive before or after completion are released alike. Later completion calls only log.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Obvilix.Core.Common.SignalR;

/// <summary>
/// Service for ensuring SignalR connections are established
/// </summary>
public class PersistentSignalRPrerequisiteService : IPersistentSignalRPrerequisiteService
{
    private readonly ILogger<PersistentSignalRPrerequisiteService> _logger;
    private readonly TaskCompletionSource<bool> _taskCompletionSource;

    /// <inheritdoc cref="PersistentSignalRPrerequisiteService"/>
    public PersistentSignalRPrerequisiteService(ILogger<PersistentSignalRPrerequisiteService> logger)
    {
        _logger = logger;
        _taskCompletionSource = new TaskCompletionSource<bool>();
    }

    /// <inheritdoc cref="IPersistentSignalRPrerequisiteService.PrerequisitesComplete"/>
    public void PrerequisitesComplete()
    {
        // SetResult throws if the task is already completed, so a repeated call becomes a debug
        // log instead.
        if (_taskCompletionSource.Task.IsCompleted)
        {
            _logger.LogDebug("Prerequisites already completed, returning.");
            return;
        }
        _taskCompletionSource.SetResult(true);
    }

    /// <inheritdoc cref="IPersistentSignalRPrerequisiteService.WaitForPrerequisites"/>
    public async Task WaitForPrerequisites(CancellationToken cancellationToken)
    {
        var cancelled = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
        using CancellationTokenRegistration registration = cancellationToken.Register(() => cancelled.TrySetCanceled(cancellationToken));
        // WhenAny returns whichever task finished first, and awaiting that task again makes
        // cancellation surface as an exception while completion returns normally. The registration
        // is disposed on exit.
        await (await Task.WhenAny(_taskCompletionSource.Task, cancelled.Task).ConfigureAwait(false)).ConfigureAwait(false);
    }
}
