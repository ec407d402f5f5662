/*
 * Supplies local and UTC clock readings, and stopwatches that can start already running, through
 * ISystemTime.
 */
using Obvilix.Core.Common.Diagnostics;
namespace Obvilix.Core.Common.LocalSystem;

internal class SystemTime : ISystemTime
{
    public DateTimeOffset Now => DateTimeOffset.Now;
    public DateTimeOffset UtcNow => DateTimeOffset.UtcNow;
    public IStopwatch CreateStopwatch(bool startNow = true)
    {
        var sw = new Stopwatch();

        // When startNow is false, the stopwatch is returned stopped and the caller must start it.
        if (startNow)
            sw.Start();

        return sw;
    }
}
