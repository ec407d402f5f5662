using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace Obvilix.Core.Common.Collections;

/// <inheritdoc cref="IObvilixQueue{T}"/>
public class ObvilixQueue<T> : IObvilixQueue<T>
{
    private readonly ConcurrentQueue<T> _queue = new();
    private readonly SemaphoreSlim _available = new(0);

    public void Enqueue(T item)
    {
        _queue.Enqueue(item);
        _available.Release();
    }

    public async Task<T> Dequeue(CancellationToken cancellationToken)
    {
        await _available.WaitAsync(cancellationToken).ConfigureAwait(false);
        _queue.TryDequeue(out var item);
        return item;
    }
}
