/*
 * Runs job inputs as tasks under the calling thread's Windows identity, streams each result to a
 * per-job progress callback and signals completion once all child tasks finish. Scheduling methods
 * capture the current identity, wrap each input in a ChildJob whose task runs ReportProgress
 * through RunImpersonated, and enqueue it on a parent ImpersonationJob kept in _jobs by id.
 * ReportProgress takes a rate-limiter lease, then turns each yielded result, or any failure, into
 * an envelope for the callback. WaitForCompletion awaits the parent's children, publishes
 * ActionCompleteEvent, calls the complete callback, then removes and disposes the parent. Streamed
 * jobs need ScheduleStreamedAction first, then any number of AddStreamedInputs calls, then
 * CompleteStreamedInputs.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Threading.RateLimiting;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

using Obvilix.Core.Common.Eventing;
using Obvilix.Core.Common.Eventing.Events;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.Plugins.Base.Services.Scheduler.Impersonation;

internal class ImpersonationSchedulerInternal : SchedulerInternalBase
{
    #region Fields

    private readonly IEventPublisher _eventPublisher;
    private readonly ILogger<ImpersonationSchedulerInternal> _logger;
    /// <summary>
    /// Live parent jobs by id; entries are added when a job is scheduled and removed in
    /// WaitForCompletion's finally block, so lookups by id after completion throw
    /// KeyNotFoundException.
    /// </summary>
    private readonly ConcurrentDictionary<Guid, ImpersonationJob> _jobs = new();

    #endregion

    #region Constructors

    public ImpersonationSchedulerInternal(IEventPublisher eventPublisher,
        ILogger<ImpersonationSchedulerInternal> logger,
        SchedulerConfiguration config)
        : base(config)
    {
        _eventPublisher = eventPublisher;
        _logger = logger;
    }

    #endregion

    #region Methods

    public override void AddStreamedInputs(Guid jobId, IList<GenericJob> parameters)
    {
        // The identity is read on the calling thread so the child tasks started below run
        // impersonating whoever called this method.
        using (var windowsIdentity = WindowsIdentity.GetCurrent())
        {
            foreach (var item in parameters)
            {
                // Indexing throws KeyNotFoundException if ScheduleStreamedAction was not called
                // for this id or the job has already completed; with an empty list no lookup
                // happens.
                var parent = _jobs[jobId];

                var child = new ChildJob(parent, item.Parameters);
                child.Task = WindowsIdentity.RunImpersonated(
                    windowsIdentity.AccessToken,
                    async () =>
                        await Task.Run(async () => await ReportProgress(item, parent, child)).ConfigureAwait(false)
                    );
                parent.Enqueue(child);
            }
        }
    }

    /// <summary>
    /// Only signals the parent's token; children that reach the check in ReportProgress afterwards
    /// report a cancellation failure, and delegates already running are not stopped here. Returns
    /// an already completed task.
    /// </summary>
    public override Task CancelAction(Guid jobId)
    {
        _jobs[jobId].CancellationToken.Cancel();
        return Task.FromResult(true);
    }

    public override void CompleteStreamedInputs(Guid jobId)
    {
        // Marks the input as closed, then starts WaitForCompletion over the children enqueued so
        // far; children added after this are not awaited by it.
        _jobs[jobId].InputComplete = true;
        WaitForCompletion(_jobs[jobId]);
    }

    public override void ScheduleAction(IList<GenericJob> parameters, Guid jobId, Func<ActionProgressEventArgs, Task> progressCallback = null, Func<ActionCompleteEventArgs, Task> completeCallback = null)
    {
        _logger.LogDebug("ImpersonationSchedulerInternal {MethodName} - jobId: {jobId}", nameof(ScheduleAction), jobId);
        var parent = new ImpersonationJob(jobId, progressCallback, completeCallback);
        using (var windowsIdentity = WindowsIdentity.GetCurrent())
        {
            foreach (var item in parameters)
            {
                var child = new ChildJob(parent, item.Parameters);
                child.Task = WindowsIdentity.RunImpersonated(
                        windowsIdentity.AccessToken,
                        async () =>
                            await Task.Run(async () => await ReportProgress(item, parent, child)).ConfigureAwait(false)
                        );
                parent.Enqueue(child);
            }
        }
        // The job is stored only after its tasks have started, so a CancelAction for this id
        // racing with scheduling can throw. If the id is already present TryAdd keeps the existing
        // entry and returns false.
        _jobs.TryAdd(parent.JobID, parent);
        // Not awaited, so ScheduleAction returns once the tasks are started; completion is
        // reported through the event and callback.
        WaitForCompletion(parent);
    }

    /// <summary>
    /// Single-input form of the method above; it builds one child instead of looping.
    /// </summary>
    public override void ScheduleAction(GenericJob job, Guid jobId, Func<ActionProgressEventArgs, Task> progressCallback = null, Func<ActionCompleteEventArgs, Task> completeCallback = null)
    {
        var parent = new ImpersonationJob(jobId, progressCallback, completeCallback);
        using (var windowsIdentity = WindowsIdentity.GetCurrent())
        {
            var child = new ChildJob(parent, job.Parameters);
            child.Task = WindowsIdentity.RunImpersonated(
                    windowsIdentity.AccessToken,
                    async () =>
                        await Task.Run(async () => await ReportProgress(job, parent, child)).ConfigureAwait(false)
                    );
            parent.Enqueue(child);
        }
        _jobs.TryAdd(parent.JobID, parent);
        WaitForCompletion(parent);
    }

    /// <summary>
    /// Registers an empty parent so AddStreamedInputs and CompleteStreamedInputs can find it by id;
    /// no tasks start and no completion is awaited until CompleteStreamedInputs.
    /// </summary>
    public override void ScheduleStreamedAction(Guid jobId, Func<ActionProgressEventArgs, Task> progressCallback = null, Func<ActionCompleteEventArgs, Task> completeCallback = null)
    {
        ImpersonationJob job = new(jobId, progressCallback, completeCallback);
        _jobs.TryAdd(job.JobID, job);
    }

    /// <summary>
    /// Runs one input's delegate and forwards every result, or a single failure, to the parent's
    /// progress callback; failures are converted to envelopes instead of being rethrown, so one
    /// failing input does not fault WhenAll in WaitForCompletion.
    /// </summary>
    private async Task ReportProgress(GenericJob item, ImpersonationJob parent, ChildJob child)
    {
        var lease = await _rateLimiter.AcquireAsync(1).ConfigureAwait(false);
        // A lease that is not acquired means the limiter's queue is full; the loop waits the
        // RetryAfter hint if given, else _jobReplenishInterval, and tries again. Cancellation ends
        // the loop even without a lease, and the check below then reports the failure.
        while (!lease.IsAcquired && !parent.CancellationToken.Token.IsCancellationRequested)
        {
            _logger.LogError("Scheduler rate limiter queue is full - jobs are being queued faster than they can complete.");
            if (lease.TryGetMetadata(MetadataName.RetryAfter, out var retryAfter))
                await Task.Delay(retryAfter).ConfigureAwait(false);
            else
                await Task.Delay(_jobReplenishInterval).ConfigureAwait(false);
            lease = await _rateLimiter.AcquireAsync(1).ConfigureAwait(false);
        }

        _logger?.LogDebug("ImpersonationSchedulerInternal reportProgress() - Start");

        using (var windowsIdentity = WindowsIdentity.GetCurrent())
        {
            _logger?.LogDebug("ImpersonationSchedulerInternal reportProgress() - Running as {IdentityName}", windowsIdentity.Name);
        }

        try
        {
            // Throwing here routes a cancelled job into the same failure-envelope shape used for
            // delegate errors.
            parent.CancellationToken.Token.ThrowIfCancellationRequested();
        }
        catch (OperationCanceledException ex)
        {
            var failResult = ObvilixResult.Failure(ex, ex.Message);
            // The cancelled input counts as one result, so Total still advances by one for it.
            parent.AddToTotal(1, true);
            var envelope = new ObvilixResultEnvelope()
            {
                InputParameters = child.Parameters,
                Result = failResult,
                Total = parent.GetTotal(),
                Index = parent.GetCurrentResultSequenceIndex()
            };
            var args = new ActionProgressEventArgs()
            {
                DataStreamed = envelope,
                JobId = parent.JobID
            };
            if (parent.ProgressCallback != null)
                await parent.ProgressCallback.Invoke(args).ConfigureAwait(false);
            return;
        }

        try
        {
            var count = 0;

            // Each yielded result becomes one progress event. Total and Index come from the parent
            // at send time; this child's results are added to the total only after the loop, so
            // events sent during it report a Total that leaves them out.
            await foreach (var r in item.Delegate(item.Parameters, child))
            {
                var envelope = new ObvilixResultEnvelope();
                // A delegate may yield a ready-made envelope; it is passed on as-is except that
                // Total and Index are overwritten with the parent's values.
                if (r.Result is ObvilixResultEnvelope incoming)
                {
                    incoming.Total = parent.GetTotal();
                    incoming.Index = parent.GetCurrentResultSequenceIndex();
                    envelope = incoming;
                }
                else
                {
                    envelope = new ObvilixResultEnvelope()
                    {
                        InputParameters = child.Parameters,
                        Result = r,
                        Total = parent.GetTotal(),
                        Index = parent.GetCurrentResultSequenceIndex()
                    };
                }
                var args = new ActionProgressEventArgs()
                {
                    DataStreamed = envelope,
                    JobId = parent.JobID
                };

                if (parent.ProgressCallback != null)
                    await parent.ProgressCallback.Invoke(args).ConfigureAwait(false);

                count++;
            }

            // For example, a delegate yielding 3 results raises the parent total by 3 here. If the
            // delegate throws part way, the catches below send one failure envelope and this line
            // is skipped.
            parent.AddToTotal(count, true);
        }
        catch (ObvilixException rex)
        {
            _logger?.LogDebug(rex, "reportProgress()");
            var failResult = ObvilixResult.Failure(rex, rex.Message);
            // Carries the exception's documentation link into the result so the callback can show
            // it.
            failResult.ErrorUrl = rex.DocumentationURL;
            var envelope = new ObvilixResultEnvelope()
            {
                InputParameters = child.Parameters,
                Result = failResult,
                Total = parent.GetTotal(),
                Index = parent.GetCurrentResultSequenceIndex()
            };
            var args = new ActionProgressEventArgs()
            {
                DataStreamed = envelope,
                JobId = parent.JobID
            };
            if (parent.ProgressCallback != null)
                await parent.ProgressCallback.Invoke(args).ConfigureAwait(false);
            return;
        }
        catch (Exception ex)
        {
            _logger?.LogDebug(ex, "reportProgress()");
            // Handles an ObvilixException wrapped inside another exception: the outer exception is
            // kept as the failure, but the message and documentation link come from the inner one.
            if (ex.InnerException is ObvilixException rex)
            {
                var failResult = ObvilixResult.Failure(ex, rex.Message);
                failResult.ErrorUrl = rex.DocumentationURL;
                var envelope = new ObvilixResultEnvelope()
                {
                    InputParameters = child.Parameters,
                    Result = failResult,
                    Total = parent.GetTotal(),
                    Index = parent.GetCurrentResultSequenceIndex()
                };
                var args = new ActionProgressEventArgs()
                {
                    DataStreamed = envelope,
                    JobId = parent.JobID
                };
                if (parent.ProgressCallback != null)
                    await parent.ProgressCallback.Invoke(args).ConfigureAwait(false);
            }
            else
            {
                // Any other exception becomes a failure built only from the exception, with no
                // separate message or link.
                var failResult = ObvilixResult.Failure(ex);
                var envelope = new ObvilixResultEnvelope()
                {
                    InputParameters = child.Parameters,
                    Result = failResult,
                    Total = parent.GetTotal(),
                    Index = parent.GetCurrentResultSequenceIndex()
                };
                var args = new ActionProgressEventArgs()
                {
                    DataStreamed = envelope,
                    JobId = parent.JobID
                };
                if (parent.ProgressCallback != null)
                    await parent.ProgressCallback.Invoke(args).ConfigureAwait(false);
            }
            return;
        }
        _logger?.LogDebug("reportProgress() - Complete");
    }

    /// <summary>
    /// Runs unobserved by its callers, so every exception is caught and logged here rather than
    /// left on an unawaited task.
    /// </summary>
    private async Task WaitForCompletion(ImpersonationJob job)
    {
        try
        {
            using (_logger.BeginScope("ImpersonationSchedulerInternal - WaitForCompletion()"))
            {
                // The complete event and callback below run only if every child task finishes
                // without faulting; a fault skips to the catch.
                await Task.WhenAll(job.Children.Select(c => c.Task)).ConfigureAwait(false);
                _eventPublisher.Publish(new ActionCompleteEvent(job.JobID, DateTimeOffset.Now));
                if (job.CompleteCallback != null)
                    await job.CompleteCallback.Invoke(new ActionCompleteEventArgs()
                    {
                        JobId = job.JobID
                    }).ConfigureAwait(false);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error while waiting for job completion.");
        }
        finally
        {
            // Runs on success or failure, freeing the id and disposing the job; afterwards
            // CancelAction or AddStreamedInputs for this id throw.
            if (_jobs.TryRemove(job.JobID, out ImpersonationJob jobToRemove))
            {
                jobToRemove.Dispose();
            }
        }
    }

    #endregion
}
