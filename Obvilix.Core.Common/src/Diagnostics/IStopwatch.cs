using System;

using Obvilix.Core.Common.DependencyInjection;

namespace Obvilix.Core.Common.Diagnostics;

/// <summary>
/// Represents a stopwatch that can be used to measure elapsed time.
/// </summary>
public interface IStopwatch
{
    /// <summary>
    /// Gets the total elapsed time measured by the current instance.
    /// </summary>
    TimeSpan Elapsed { get; }

    /// <summary>
    /// Gets the total elapsed time measured by the current instance, in milliseconds.
    /// </summary>
    long ElapsedMilliseconds { get; }

    /// <summary>
    /// Gets the total elapsed time measured by the current instance, in timer ticks.
    /// </summary>
    long ElapsedTicks { get; }

    /// <summary>
    /// Gets a value indicating whether the <see cref="IStopwatch"/> timer is running.
    /// </summary>
    bool IsRunning { get; }

    /// <summary>
    /// Resets the elapsed time to zero.
    /// </summary>
    void Reset();

    /// <summary>
    /// Restarts the elapsed time measurement from zero.
    /// </summary>
    void Restart();

    /// <summary>
    /// Starts the stopwatch. If the stopwatch is already running, does nothing.
    /// </summary>
    void Start();

    /// <summary>
    /// Stops the time interval measurement.
    /// </summary>
    void Stop();
}
