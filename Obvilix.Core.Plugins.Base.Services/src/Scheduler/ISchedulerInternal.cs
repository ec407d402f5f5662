using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.Base.Services.Scheduler;

/// <summary>
/// Runs the jobs of actions: one child per parameter set, rate limited, reporting each result and the
/// end of the job through the callbacks.
/// </summary>
internal interface ISchedulerInternal
{
    void ScheduleAction(
        IList<GenericJob> parameters,
        Guid jobId,
        Func<ActionProgressEventArgs, Task> progressCallback = null,
        Func<ActionCompleteEventArgs, Task> completeCallback = null);

    void ScheduleAction(
        GenericJob job,
        Guid jobId,
        Func<ActionProgressEventArgs, Task> progressCallback = null,
        Func<ActionCompleteEventArgs, Task> completeCallback = null);

    void ScheduleStreamedAction(
        Guid jobId,
        Func<ActionProgressEventArgs, Task> progressCallback = null,
        Func<ActionCompleteEventArgs, Task> completeCallback = null);

    void AddStreamedInputs(Guid jobId, IList<GenericJob> parameters);

    void CompleteStreamedInputs(Guid jobId);

    Task CancelAction(Guid jobId);
}
