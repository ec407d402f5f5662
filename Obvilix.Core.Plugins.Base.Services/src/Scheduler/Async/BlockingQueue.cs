/*
 * Provides an async FIFO queue whose consumers await items. Enqueue adds the item before it
 * releases one semaphore count, so each completed wait in Dequeue matches one queued item.
 */
namespace Obvilix.Core.Plugins.Base.Services.Scheduler.Async;

using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

internal sealed class BlockingQueue<T> : IDisposable
{
    private readonly ConcurrentQueue<T> _queue = new();
    private readonly SemaphoreSlim _semaphore = new(0);

    public void Enqueue(T item)
    {
        _queue.Enqueue(item);
        _semaphore.Release();
    }

    /// <summary>
    /// Dequeue an item from the queue, waiting if necessary
    /// </summary>
    /// <param name="token"></param>
    /// <returns></returns>
    public async Task<T> Dequeue(CancellationToken token)
    {
        await _semaphore.WaitAsync(token).ConfigureAwait(false);
        // A wait that completed just as the token was cancelled still throws here, which leaves
        // its item in the queue.
        token.ThrowIfCancellationRequested();
        T item;
        while (!_queue.TryDequeue(out item))
        {
            await Task.Delay(10).ConfigureAwait(false);
        }

        return item;
    }

    public int Count => _queue.Count;

    public void Dispose()
    {
        _semaphore.Dispose();
    }
}
