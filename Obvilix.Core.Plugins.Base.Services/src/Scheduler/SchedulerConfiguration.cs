/*
 * Holds the scheduler's rate settings, the permitted jobs per window and the window length, which
 * default to 50 per 5 seconds.
 */
namespace Obvilix.Core.Plugins.Base.Services.Scheduler;

internal class SchedulerConfiguration
{
    internal const int DefaultJobsPerReplenish = 50;
    internal const int DefaultJobReplenishIntervalSeconds = 5;

    internal int JobsPerReplenish { get; set; } = DefaultJobsPerReplenish;
    internal int JobReplenishIntervalSeconds { get; set; } = DefaultJobReplenishIntervalSeconds;
}
