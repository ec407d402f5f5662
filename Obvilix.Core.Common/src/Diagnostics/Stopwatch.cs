/*
 * Exposes a framework stopwatch through IStopwatch by forwarding every member to one private
 * instance. That instance is created stopped. Reset clears the time and stops it, and Restart
 * clears the time and starts it.
 */
using System;

namespace Obvilix.Core.Common.Diagnostics;

internal class Stopwatch : IStopwatch
{
    private readonly System.Diagnostics.Stopwatch _sw;

    public Stopwatch()
    {
        _sw = new System.Diagnostics.Stopwatch();
    }

    public TimeSpan Elapsed => _sw.Elapsed;

    public long ElapsedMilliseconds => _sw.ElapsedMilliseconds;

    public long ElapsedTicks => _sw.ElapsedTicks;

    public bool IsRunning => _sw.IsRunning;

    public void Reset()
    {
        _sw.Reset();
    }

    public void Restart()
    {
        _sw.Restart();
    }

    public void Start()
    {
        _sw.Start();
    }

    public void Stop()
    {
        _sw.Stop();
    }
}
