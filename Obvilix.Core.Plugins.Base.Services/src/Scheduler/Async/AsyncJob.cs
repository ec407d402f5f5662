namespace Obvilix.Core.Plugins.Base.Services.Scheduler.Async;

using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;


/// <summary>
/// A parent job that is created by the SchedulerService and executed by the SchedulerInternal
/// </summary>
internal sealed class AsyncJob : ParentJobBase, IDisposable
{
    private readonly ConcurrentQueue<ChildJob> _children = new ();
    private readonly ConcurrentQueue<ChildJob> _runningChildren = new ();
    private readonly SemaphoreSlim _inputCompleteSemaphore = new (0);
    private readonly SemaphoreSlim _queueSemaphore = new (0);

    public Guid JobID { get; }
    public bool IsComplete { get; private set; }

    public bool InputComplete => _inputComplete && _runningChildren.Count == _totalJobs;

    /// <summary>
    /// A client provided callback to report progress on a job
    /// </summary>
    public Func<ActionProgressEventArgs, Task> ProgressCallback { get; }

    /// <summary>
    /// A client provided callback to report completion of a job
    /// </summary>
    public Func<ActionCompleteEventArgs, Task> CompleteCallback { get; }
    public CancellationTokenSource CancellationToken { get; } = new ();

    private bool _inputComplete;

    public AsyncJob(Guid jobId, Func<ActionProgressEventArgs, Task> progressCallback, Func<ActionCompleteEventArgs, Task> completeCallback)
    {
        JobID = jobId;
        ProgressCallback = progressCallback;
        CompleteCallback = completeCallback;
    }

    /// <summary>
    /// Mark the job as input complete
    /// </summary>
    public void SetInputComplete()
    {
        _inputComplete = true;
        if (_runningChildren.Count == _totalJobs)
        {
            _queueSemaphore.Release();
        }
        // last: once released, WaitForCompletion may finish and dispose this job
        _inputCompleteSemaphore.Release();
    }

    /// <summary>
    /// Enqueues a new child job to be processed
    /// </summary>
    /// <param name="job"></param>
    public void Enqueue(ChildJob job)
    {
        if (!_inputComplete)
        {
            _children.Enqueue(job);
            Interlocked.Increment(ref _totalJobs);
        }
    }

    /// <summary>
    /// Attempt to dequeue a child job
    /// </summary>
    /// <param name="job"></param>
    /// <returns></returns>
    public bool TryDequeue(out ChildJob job)
    {
        return _children.TryDequeue(out job);
    }

    /// <summary>
    /// Start running a child job.
    /// </summary>
    /// <param name="job"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void StartChild(ChildJob job)
    {
        if (job?.Task is null)
        {
            throw new ArgumentNullException(nameof(job));
        }

        _runningChildren.Enqueue(job);
        if (_inputComplete && _runningChildren.Count == _totalJobs)
        {
            _queueSemaphore.Release();
        }
    }

    /// <summary>
    /// Waits for all child jobs to be completed.
    /// </summary>
    /// <returns></returns>
    public async Task WaitForCompletion()
    {
        await _inputCompleteSemaphore.WaitAsync().ConfigureAwait(false);
        await _queueSemaphore.WaitAsync().ConfigureAwait(false);
        await Task.WhenAll(_runningChildren.Select(c => c.Task)).ConfigureAwait(false);
        IsComplete = true;
    }

    public void Dispose()
    {
        CancellationToken?.Dispose();
        _inputCompleteSemaphore?.Dispose();
        _queueSemaphore?.Dispose();
    }
}
