using System.Collections;

namespace Obvilix.Core.Common.Collections;

/// <summary>
/// A list that may be added to from several threads; enumeration walks a snapshot.
/// </summary>
public class ConcurrentList<T> : IEnumerable<T>
{
    private readonly List<T> _items = new();
    private readonly object _lock = new();

    public void Add(T item)
    {
        lock (_lock)
        {
            _items.Add(item);
        }
    }

    public IEnumerator<T> GetEnumerator()
    {
        lock (_lock)
        {
            return _items.ToList().GetEnumerator();
        }
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
