using System.Threading;
using System.Threading.Tasks;

namespace Obvilix.Core.Common.Collections;

/// <summary>
/// A first-in first-out queue whose readers wait for the next item.
/// </summary>
public interface IObvilixQueue<T>
{
    void Enqueue(T item);

    /// <summary>
    /// Takes the next item, waiting until one is there or the token is cancelled.
    /// </summary>
    Task<T> Dequeue(CancellationToken cancellationToken);
}
