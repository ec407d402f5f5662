using Microsoft.Extensions.Caching.Memory;
using System;
using System.Runtime.CompilerServices;
using System.Timers;
using Timer = System.Timers.Timer;

namespace Obvilix.Core.Common.Diagnostics;

/// <summary>
/// Debounce a method call, preventing it from being called occurring more frequently than usual
/// intervals. Debounce is different than Throttling as the call will be made after the defined
/// interval WITHOUT the method being called again, whereas Throttling will call the method at
/// the beginning of the interval regardless of how many times it is called. Additionally, this
/// implementation is pretty basic and is meant for situations like Configuration file change
/// events, noting that those events are commonly called several times in quick progression.
/// </summary>
/// <remarks>
/// This issue is not limited to Configuration files. Another situation would be timer events
/// on a form that has been resized. Timer events on a form occur very frequently, and while
/// a strategy where the timer is started and stopped will prevent obfuscations, it is also
/// true that it won't call out for recalculations until the form is done resizing.  This
/// implementation would allow for a calculation at, say, 500ms resize intervals, which would
/// be quite responsive until a user stops resizing, where the calculation would be applied and
/// finally re-calculated when the user completes the resize.
/// </remarks>
/// <example>
/// _debouncer = new Debouncer();
/// void OnSomethingRanWithTenthOfSecondInterval(){
/// _debouncer.Debounce(TimeSpan.FromSeconds(.25f), ()=> MyRealMethodToCall() ); }
/// void OnSomethingOrWhatever(){ /* Holy cow I was called hundreds of times in a second! */
/// MyRealMethodToCall(); // oh dear this would have been bad }
/// </example>
public static class Debouncer
{
    private static readonly MemoryCache _timerCache = new MemoryCache(new MemoryCacheOptions());

    /// <summary>
    /// Debounce the call to the specified key allowing the passed in action to be called after the
    /// timer expires.
    /// </summary>
    /// <param name="wait"></param>
    /// <param name="action"></param>
    /// <param name="key"></param>
    public static void Debounce(TimeSpan wait, Action action, [CallerMemberName] string key = "")
    {
        if (_timerCache.TryGetValue(key, out DebounceEntry entry))
        {
            entry.Timer.Dispose();
            _timerCache.Remove(key);
        }

        MemoryCacheEntryOptions memoryCacheEntryOptions = new MemoryCacheEntryOptions
        {
            SlidingExpiration = TimeSpan.FromMinutes(1)
        };

        _ = memoryCacheEntryOptions.RegisterPostEvictionCallback(EvictionCallback);

        Timer dTimer = new Timer(wait.TotalMilliseconds)
        {
            AutoReset = false
        };

        _ = _timerCache.Set(key, new DebounceEntry(dTimer), memoryCacheEntryOptions);
        dTimer.Elapsed += (s, e) =>
        {
            action();
        };
        dTimer.Start();
    }

    /// <summary>
    /// Debounce the call to the specified key allowing the passed in action to be called after the
    /// timer expires.
    /// </summary>
    /// <param name="wait"></param>
    /// <param name="action"></param>
    /// <param name="key"></param>
    public static void Debounce(TimeSpan wait, Action<int> action, [CallerMemberName] string key = "")
    {
        int bounceCount = 0;

        if (_timerCache.TryGetValue(key, out DebounceEntry entry))
        {
            entry.Timer.Dispose();
            bounceCount = entry.BounceCount + 1;
            _timerCache.Remove(key);
        }

        MemoryCacheEntryOptions memoryCacheEntryOptions = new MemoryCacheEntryOptions
        {
            SlidingExpiration = TimeSpan.FromMinutes(1)
        };

        _ = memoryCacheEntryOptions.RegisterPostEvictionCallback(EvictionCallback);

        Timer dTimer = new Timer(wait.TotalMilliseconds)
        {
            AutoReset = false
        };

        _ = _timerCache.Set(key, new DebounceEntry(dTimer, bounceCount), memoryCacheEntryOptions);
        dTimer.Elapsed += (s, e) =>
        {
            _timerCache.Remove(key);
            action(bounceCount);
        };
        dTimer.Start();
    }

    private static void EvictionCallback(object key, object value, EvictionReason reason, object state)
    {
        if (value is DebounceEntry entry)
        {
            entry.Timer.Dispose();
        }
    }

    private class DebounceEntry
    {
        public DebounceEntry(Timer timer)
        {
            Timer = timer;
        }

        public DebounceEntry(Timer timer, int bounceCount)
        {
            Timer = timer;
            BounceCount = bounceCount;
        }

        public Timer Timer { get; }
        public int BounceCount { get; }
    }
}
