using Obvilix.Core.Common.Diagnostics;

namespace Obvilix.Core.Common.LocalSystem;

/// <summary>
/// Access to the clock, so time can be replaced where it is injected.
/// </summary>
public interface ISystemTime
{
    DateTimeOffset Now { get; }

    DateTimeOffset UtcNow { get; }

    IStopwatch CreateStopwatch(bool startNow = true);
}
