/*
 * Base class for schedulers that builds a shared fixed-window rate limiter from the configuration.
 * It also declares the operations each subclass must provide: scheduling a batch or a single job,
 * and cancelling by job id. Streamed scheduling is opened by ScheduleStreamedAction, fed by
 * AddStreamedInputs and closed by CompleteStreamedInputs.
 */
using System;
using System.Collections.Generic;
using System.Threading.RateLimiting;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.Base.Services.Scheduler;

internal abstract class SchedulerInternalBase : ISchedulerInternal
{
    protected RateLimiter _rateLimiter;
    protected TimeSpan _jobReplenishInterval;


    protected SchedulerInternalBase(SchedulerConfiguration config)
    {
        var jobsPerReplenish = config.JobsPerReplenish;
        var replenishIntervalSeconds = config.JobReplenishIntervalSeconds;

        _jobReplenishInterval = TimeSpan.FromSeconds(replenishIntervalSeconds);
        // With the defaults, up to 50 permits are granted per 5-second window. Later requests wait
        // oldest first in an effectively unbounded queue, and the window refills on its own
        // without a manual Replenish call.
        _rateLimiter = new FixedWindowRateLimiter(new FixedWindowRateLimiterOptions
        {
            Window = _jobReplenishInterval,
            PermitLimit = jobsPerReplenish,
            AutoReplenishment = true,
            QueueProcessingOrder = QueueProcessingOrder.OldestFirst,
            QueueLimit = int.MaxValue
        });
    }

    public abstract void AddStreamedInputs(Guid jobId, IList<GenericJob> parameters);
    public abstract Task CancelAction(Guid jobId);
    public abstract void CompleteStreamedInputs(Guid jobId);

    public abstract void ScheduleAction(
        IList<GenericJob> parameters,
        Guid jobId,
        Func<ActionProgressEventArgs, Task> progressCallback = null,
        Func<ActionCompleteEventArgs, Task> completeCallback = null);

    public abstract void ScheduleAction(
        GenericJob job,
        Guid jobId,
        Func<ActionProgressEventArgs, Task> progressCallback = null,
        Func<ActionCompleteEventArgs, Task> completeCallback = null);

    public abstract void ScheduleStreamedAction(
        Guid jobId,
        Func<ActionProgressEventArgs, Task> progressCallback = null,
        Func<ActionCompleteEventArgs, Task> completeCallback = null);
}
