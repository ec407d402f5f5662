/*
 * Holds the state of one impersonation job: its id, cancellation source, progress and completion
 * callbacks, and a concurrent queue of child jobs. Enqueue adds a child and atomically raises the
 * inherited _totalJobs. ParentJobBase compares that count with the number of children done
 * reporting before it makes Total final. Dispose releases the cancellation source.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.Base.Services.Scheduler.Impersonation
{
    internal sealed class ImpersonationJob : ParentJobBase, IDisposable
    {
        public Guid JobID { get; }

        public CancellationTokenSource CancellationToken { get; } = new CancellationTokenSource();

        public bool InputComplete { get; set; }

        public ImpersonationJob(Guid jobId, Func<ActionProgressEventArgs, Task> progressCallback,
            Func<ActionCompleteEventArgs, Task> completeCallback)
        {
            JobID = jobId;
            ProgressCallback = progressCallback;
            CompleteCallback = completeCallback;
        }

        public ConcurrentQueue<ChildJob> Children { get; set; } = new ConcurrentQueue<ChildJob>();
        public Func<ActionProgressEventArgs, Task> ProgressCallback { get; }
        public Func<ActionCompleteEventArgs, Task> CompleteCallback { get; }

        public void Dispose()
        {
            CancellationToken?.Dispose();
        }

        public void Enqueue(ChildJob job)
        {
            Children.Enqueue(job);
            // Interlocked keeps the count correct when children are enqueued from several threads
            // at once.
            Interlocked.Increment(ref _totalJobs);
        }
    }
}
