namespace Obvilix.Core.Plugins.Base.Services.Scheduler.Async;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.RateLimiting;
using System.Threading.Tasks;

using Common.Eventing;
using Common.Eventing.Events;

using DataStructures;

using Microsoft.Extensions.Logging;


/// <summary>
/// The Internal implementation of the scheduler, registered as a singleton, so it can be used by any thread.
/// </summary>
internal sealed class AsyncSchedulerInternal : SchedulerInternalBase, IDisposable
{
    private readonly SemaphoreSlim _globalJobSemaphore;
    private readonly ConcurrentDictionary<Guid, AsyncJob> _jobs = new ();
    private readonly BlockingQueue<AsyncJob> _asyncJobQueue = new();
    private readonly BlockingQueue<ChildJob> _childJobQueue = new();
    private readonly IEventPublisher _eventPublisher;
    private readonly ILogger<AsyncSchedulerInternal> _logger;
    private readonly CancellationTokenSource _cancellationTokenSource = new();

    public AsyncSchedulerInternal(IEventPublisher eventPublisher, ILogger<AsyncSchedulerInternal> logger, SchedulerConfiguration config) : base(config)
    {
        _eventPublisher = eventPublisher;
        _logger = logger;
        _globalJobSemaphore = new SemaphoreSlim(60);

        PopulateChildQueue(_cancellationTokenSource.Token);
        RunChildJobs(_cancellationTokenSource.Token);
    }

    private async Task PopulateChildQueue(CancellationToken token)
    {
        //Allows the rest of the constructor to finish running
        await Task.Yield();

        //Handle the delay differently to avoid a Task.Delay call on every iteration
        int yield = 0;
        while (!token.IsCancellationRequested)
        {
            yield = (yield + 1) % 100;
            if (yield == 0)
            {
                await Task.Delay(10).ConfigureAwait(false);
            }

            AsyncJob job = await _asyncJobQueue.Dequeue(token).ConfigureAwait(false);
            if (token.IsCancellationRequested)
            {
                return;
            }

            if (!job.InputComplete)
            {
                //Dequeue the next job and add it to the child queue
                if (job.TryDequeue(out ChildJob childJob))
                {
                    _childJobQueue.Enqueue(childJob);
                }

                //Re-enqueue the parent job
                _asyncJobQueue.Enqueue(job);
            }
        }
    }

    private async Task RunChildJobs(CancellationToken token)
    {
        //Allows the rest of the constructor to finish running
        await Task.Yield();

        while (!token.IsCancellationRequested)
        {
            //Acquire a semaphore to the rate limiter
            await _globalJobSemaphore.WaitAsync(token).ConfigureAwait(false);
            RateLimitLease ratelimitResult = await _rateLimiter.AcquireAsync(1).ConfigureAwait(false);

            //If the lease is acquired, run the job
            if (ratelimitResult.IsAcquired)
            {
                ChildJob job = await _childJobQueue.Dequeue(token).ConfigureAwait(false);
                if (token.IsCancellationRequested)
                {
                    return;
                }

                _ = RunJob(job);
            }
            else //If the lease is not acquired, wait and try again
            {
                //Log it because something is likely starting jobs faster than the SchedulerInternal can process them
                _globalJobSemaphore.Release();
                _logger.LogError("Scheduler rate limiter queue is full - jobs are being queued faster than they can complete.");
                if (ratelimitResult.TryGetMetadata(MetadataName.RetryAfter, out TimeSpan retryAfter))
                {
                    await Task.Delay(retryAfter).ConfigureAwait(false);
                }
                else
                {
                    await Task.Delay(_jobReplenishInterval).ConfigureAwait(false);
                }
            }
        }
    }

    private async Task RunJob(ChildJob job)
    {
        await Task.Yield();
        job.Task = job.Run();
        job.Parent.StartChild(job);
        await job.Task.ConfigureAwait(false);
        _globalJobSemaphore.Release();
    }

    /// <inheritdoc />
    public override void AddStreamedInputs(Guid jobId, IList<GenericJob> parameters)
    {
        foreach (GenericJob p in parameters)
        {
            //Get the job, and add children for each result
            AsyncJob parent = _jobs[jobId];

            ChildJob child = new (parent, p.Parameters, p, _logger);
            parent.Enqueue(child);
        }
    }

    /// <inheritdoc/>
    public override Task CancelAction(Guid jobId)
    {
        _jobs[jobId].CancellationToken.Cancel();
        return Task.FromResult(true);
    }

    public override void CompleteStreamedInputs(Guid jobId)
    {
        //Mark the job as complete and queue it up for cleanup
        _jobs[jobId].SetInputComplete();
        _ = WaitForCompletion(_jobs[jobId]);
    }

    /// <inheritdoc />
    public override void ScheduleAction(IList<GenericJob> parameters, Guid jobId, Func<ActionProgressEventArgs, Task> progressCallback = null, Func<ActionCompleteEventArgs, Task> completeCallback = null)
    {
        _logger.LogDebug("AsyncSchedulerInternal ScheduleAction - jobId: {jobId}", jobId);
        //Create the parent job
        AsyncJob job = new (jobId, progressCallback, completeCallback);
        _asyncJobQueue.Enqueue(job);

        //Create the child jobs
        foreach (GenericJob p in parameters)
        {
            ChildJob child = new (job, p.Parameters, p, _logger);
            job.Enqueue(child);
        }

        _jobs.TryAdd(job.JobID, job);
        _ = WaitForCompletion(job);
        job.SetInputComplete();
    }

    /// <inheritdoc />
    public override void ScheduleAction(GenericJob job, Guid jobId, Func<ActionProgressEventArgs, Task> progressCallback = null, Func<ActionCompleteEventArgs, Task> completeCallback = null)
    {
        //Create the parent job
        AsyncJob parent = new (jobId, progressCallback, completeCallback);
        _asyncJobQueue.Enqueue(parent);

        //Create the child jobs
        ChildJob child = new(parent, job.Parameters, job, _logger);
        parent.Enqueue(child);

        _jobs.TryAdd(parent.JobID, parent);
        _ = WaitForCompletion(parent);
        parent.SetInputComplete();
    }

    /// <inheritdoc />
    public override void ScheduleStreamedAction(Guid jobId, Func<ActionProgressEventArgs, Task> progressCallback = null, Func<ActionCompleteEventArgs, Task> completeCallback = null)
    {
        //Create the parent job
        AsyncJob job = new (jobId, progressCallback, completeCallback);
        _asyncJobQueue.Enqueue(job);
        _jobs.TryAdd(job.JobID, job);
    }

    private async Task WaitForCompletion(AsyncJob job)
    {
        try
        {
            using (_logger.BeginScope("AsyncSchedulerInternal - WaitForCompletion()"))
            {
                await job.WaitForCompletion().ConfigureAwait(false);
                _eventPublisher.Publish(new ActionCompleteEvent(job.JobID, DateTimeOffset.Now));
                if (job.CompleteCallback is not null)
                {
                    await job.CompleteCallback.Invoke(new ActionCompleteEventArgs { JobId = job.JobID }).ConfigureAwait(false);
                }
            }
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error while waiting for job completion.");
        }
        finally
        {
            //The job is complete, so we remove it from the jobs queue
            if (_jobs.TryRemove(job.JobID, out AsyncJob removedJob))
            {
                removedJob.Dispose();
            }
        }
    }

    public void Dispose()
    {
        _cancellationTokenSource.Cancel();
        _asyncJobQueue.Dispose();
        _childJobQueue.Dispose();
        _globalJobSemaphore.Dispose();
        _cancellationTokenSource.Dispose();
    }
}
