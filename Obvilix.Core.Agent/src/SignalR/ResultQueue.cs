/*
 * Passes results from producers to one async consumer. Enqueue and Complete each release a
 * semaphore that GetResults waits on. After Complete, the consumer drains what remains and then
 * signals WaitComplete.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Obvilix.Core.DataStructures;

namespace Obvilix.Core.Agent.SignalR
{
  internal sealed class ResultQueue : IDisposable
  {
    private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(0);
    private readonly SemaphoreSlim _completeSemaphore = new SemaphoreSlim(0);

    private readonly ConcurrentQueue<ObvilixResultEnvelope> _queue =
      new ConcurrentQueue<ObvilixResultEnvelope>();

    private bool _jobComplete;

    public void Enqueue(ObvilixResultEnvelope result)
    {
      _queue.Enqueue(result);
      _semaphore.Release();
    }

    public void Complete()
    {
      _jobComplete = true;
      _semaphore.Release();
    }

    public async Task WaitComplete(TimeSpan timeout)
    {
      // Returns after the consumer finishes draining or the timeout passes, with no indication of
      // which.
      await _completeSemaphore.WaitAsync(timeout);
    }

    public async IAsyncEnumerable<ObvilixResultEnvelope> GetResults()
    {
      while (!_jobComplete)
      {
        await _semaphore.WaitAsync();

        // Once Complete is seen, remaining items are yielded by the drain loop below instead of
        // one per permit.
        if (_jobComplete)
        {
          break;
        }

        if (_queue.TryDequeue(out var result))
        {
          yield return result;
        }
        else
        {
          // Puts the permit back when no item was dequeued.
          _semaphore.Release();
        }
      }

      if (_jobComplete)
      {
        while (_queue.Count > 0)
        {
          if (_queue.TryDequeue(out var result))
          {
            yield return result;
          }
        }
      }

      // An empty queue means we're done
      _completeSemaphore.Release();
    }

    public void Dispose()
    {
      _semaphore?.Dispose();
      _completeSemaphore?.Dispose();
    }
  }
}
