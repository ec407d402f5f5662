/*
 * Runs delegates on the WPF application dispatcher and reports the outcome as a Result instead of
 * throwing. Every overload passes into one of the three full-parameter methods. These return a
 * failed Result when there is no current Application or dispatcher, when the action is null, when
 * the action throws, or when the call is cancelled. Invoke defaults to Send priority and blocks
 * until the action finishes. InvokeAsync defaults to Normal priority and completes once the queued
 * action has run.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using CommunityToolkit.Diagnostics;
using Obvilix.Core.Common;

namespace Obvilix.Core.ConsoleExtension.Services;

internal class UiDispatcher : Obvilix.Core.ConsoleExtension.Services.IUiDispatcher
{
    public Result Invoke(Action action)
    {
        return Invoke(action, DispatcherPriority.Send, CancellationToken.None);
    }

    public Result Invoke(Action action, DispatcherPriority dispatcherPriority)
    {
        return Invoke(action, dispatcherPriority, CancellationToken.None);
    }

    public Result Invoke(Action action, DispatcherPriority dispatcherPriority, CancellationToken cancellationToken)
    {
        try
        {
            // Guard throws for a null action, and the catch below turns that into a failed Result
            // as well.
            Guard.IsNotNull(action, nameof(action));

            if (Application.Current?.Dispatcher == null)
            {
                return Result.Fail("WPF dispatcher does not exist.");
            }

            // Dispatcher.Invoke rethrows the action's exception on the calling thread, where the
            // catch converts it.
            Application.Current.Dispatcher?.Invoke(action, dispatcherPriority, cancellationToken);

            return Result.Ok();
        }
        catch (Exception e)
        {
            return Result.Fail(e, $"An error occurred while invoking action.");
        }
    }

    public async Task<Result> InvokeAsync(Action action)
    {
        return await InvokeAsync(action, DispatcherPriority.Normal, CancellationToken.None);
    }

    public async Task<Result> InvokeAsync(Action action, DispatcherPriority dispatcherPriority)
    {
        return await InvokeAsync(action, dispatcherPriority, CancellationToken.None);
    }

    public async Task<Result> InvokeAsync(Action action, DispatcherPriority dispatcherPriority, CancellationToken cancellationToken)
    {
        try
        {
            Guard.IsNotNull(action, nameof(action));

            if (Application.Current?.Dispatcher == null)
            {
                return Result.Fail("WPF dispatcher does not exist.");
            }

            // Awaiting the dispatcher operation rethrows the action's exception or a cancellation
            // exception here, so the catch handles both.
            await Application.Current?.Dispatcher?.InvokeAsync(action, dispatcherPriority, cancellationToken);

            return Result.Ok();
        }
        catch (Exception e)
        {
            return Result.Fail(e, $"An error occurred while invoking action.");
        }
    }

    public async Task<Result<T>> InvokeAsync<T>(Func<T> action, DispatcherPriority dispatcherPriority)
    {
        return await InvokeAsync(action, dispatcherPriority, CancellationToken.None);
    }

    public async Task<Result<T>> InvokeAsync<T>(Func<T> action)
    {
        return await InvokeAsync(action, DispatcherPriority.Normal, CancellationToken.None);
    }

    public async Task<Result<T>> InvokeAsync<T>(Func<T> action, DispatcherPriority dispatcherPriority, CancellationToken cancellationToken)
    {
        try
        {
            Guard.IsNotNull(action, nameof(action));

            if (Application.Current?.Dispatcher == null)
            {
                return Result.Fail<T>("WPF dispatcher does not exist.");
            }

            // The value the delegate returns on the UI thread becomes the value of the successful
            // Result.
            var result = await Application.Current?.Dispatcher?.InvokeAsync(action, dispatcherPriority, cancellationToken);

            return Result.Ok(result);
        }
        catch (Exception e)
        {
            return Result.Fail<T>(e, $"An error occurred while invoking action.");
        }
    }
}
