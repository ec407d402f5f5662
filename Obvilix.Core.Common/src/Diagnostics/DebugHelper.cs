/*
 * Keeps integer counters per caller in a static concurrent dictionary keyed by the calling
 * member's name, which CallerMemberName supplies. Increment and decrement read, adjust and store
 * under one shared lock, so two callers' read-modify-write steps cannot interleave. Clearing takes
 * the same lock. The Write methods only read the dictionary or add to it.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace Obvilix.Core.Common.Diagnostics;

public static class DebugHelper
{
    private static readonly object _callCountLock = new object();
    private static readonly ConcurrentDictionary<string, int> _callCounts = new ConcurrentDictionary<string, int>();

    public static void ClearAllCounts()
    {
        lock (_callCountLock)
        {
            _callCounts.Clear();
        }
    }

    public static void ClearCallCounts([CallerMemberName] string callerName = null)
    {
        // Null, empty or whitespace names are ignored, so a blank explicit argument never creates
        // a counter.
        if (string.IsNullOrWhiteSpace(callerName))
        {
            return;
        }

        lock (_callCountLock)
        {
            _callCounts.TryRemove(callerName, out int _);
        }
    }

    public static void DecrementCallCount([CallerMemberName] string callerName = null)
    {
        if (string.IsNullOrWhiteSpace(callerName))
        {
            return;
        }

        lock (_callCountLock)
        {
            // A missing name starts at zero, so a first decrement stores -1.
            int currentCount = _callCounts.GetOrAdd(callerName, 0);
            currentCount--;
            _ = _callCounts.AddOrUpdate(callerName, currentCount, (k, v) => currentCount);
        }
    }

    public static void IncrementCallCount([CallerMemberName] string callerName = null)
    {
        if (string.IsNullOrWhiteSpace(callerName))
        {
            return;
        }

        lock (_callCountLock)
        {
            int currentCount = _callCounts.GetOrAdd(callerName, 0);
            currentCount++;
            _ = _callCounts.AddOrUpdate(callerName, currentCount, (k, v) => currentCount);
        }
    }

    public static void WriteCallCount([CallerMemberName] string callerName = null)
    {
        if (string.IsNullOrWhiteSpace(callerName))
        {
            return;
        }

        // Runs without the lock and adds a zero entry for an unseen name.
        _ = _callCounts.GetOrAdd(callerName, 0);
    }

    public static void WriteAllCounts()
    {
        foreach (string item in _callCounts.Keys)
        {
            _ = _callCounts.TryGetValue(item, out int _);
        }
    }
}
