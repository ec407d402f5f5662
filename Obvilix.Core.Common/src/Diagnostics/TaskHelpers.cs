using System;
using System.Threading;
using System.Threading.Tasks;

namespace Obvilix.Core.Common.Diagnostics;

/// <summary>
/// Various Helpers used for testing where threading or long polling is required.
/// </summary>
public class TaskHelpers
{
    /// <summary>
    /// Similar to <see cref="Task.Wait(TimeSpan)"/> except that this will wait till the
    /// condition is true or the timeout expires.  The timeout will kick in over the maximum
    /// polling period, there may be an additional wait period (usually equal to
    /// pollingMs).
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="timeout"></param>
    /// <param name="pollingMs"></param>
    /// <returns></returns>
    public static bool DelayUntil(Func<bool> condition, TimeSpan timeout, int pollingMs = 10)
    {
        System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
        while (!condition() && sw.Elapsed < timeout)
        {
            Thread.Sleep(pollingMs);
        }

        return condition();
    }

    /// <summary>
    /// Similar to <see cref="Task.Wait(TimeSpan)"/> except that this will wait till the
    /// condition is true or the timeout expires.  The timeout will kick in over the maximum
    /// polling period, there may be an additional
    /// wait period (usually equal to pollingMs).
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="timeout"></param>
    /// <param name="pollingMs"></param>
    /// <returns></returns>
    public static Task<bool> DelayUntilAsync(Func<bool> condition, TimeSpan timeout, int pollingMs = 10)
    {
        return Task.Run(async () =>
        {
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            while (!condition() && sw.Elapsed < timeout)
            {
                await Task.Delay(pollingMs);
            }

            return condition();
        });
    }
}
