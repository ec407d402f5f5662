using System.Runtime.CompilerServices;

namespace Obvilix.Core.Common.Collections;

/// <summary>
/// Holds one value per key, found again by a token. Keys are held weakly and each value lives only
/// as long as its key, so an entry disappears once nothing else holds its key (even where the
/// value refers back to the key). Adding for a key already present replaces its value and token.
/// </summary>
public class WeakReferenceTable<TKey, TValue, TToken>
    where TKey : class
{
    private sealed class Entry
    {
        public Entry(TValue value, TToken token)
        {
            Value = value;
            Token = token;
        }

        public TValue Value { get; }
        public TToken Token { get; }
    }

    private readonly object _lock = new();
    private readonly ConditionalWeakTable<TKey, Entry> _entries = new();
    private readonly Dictionary<TToken, WeakReference<TKey>> _keys = new();

    /// <summary>
    /// Tokens of the entries whose keys are still alive.
    /// </summary>
    public IEnumerable<TToken> Tokens
    {
        get
        {
            lock (_lock)
            {
                return _keys.Keys.Where(token => TryGetKey(token, out _)).ToArray();
            }
        }
    }

    public void AddOrUpdate(TKey key, TValue value, TToken token)
    {
        lock (_lock)
        {
            if (_entries.TryGetValue(key, out var existing))
            {
                _keys.Remove(existing.Token);
                _entries.Remove(key);
            }

            _entries.Add(key, new Entry(value, token));
            _keys[token] = new WeakReference<TKey>(key);
        }
    }

    public bool ContainsKey(TKey key)
    {
        lock (_lock)
        {
            return _entries.TryGetValue(key, out _);
        }
    }

    public bool ContainsToken(TToken token)
    {
        return TryGetKey(token, out _);
    }

    public bool TryGetKey(TToken token, out TKey key)
    {
        lock (_lock)
        {
            if (_keys.TryGetValue(token, out var reference))
            {
                if (reference.TryGetTarget(out key))
                {
                    return true;
                }

                // The key was collected: its entry is gone from the weak table already.
                _keys.Remove(token);
            }

            key = default;
            return false;
        }
    }

    public bool TryGetValue(TToken token, out TValue value)
    {
        lock (_lock)
        {
            if (TryGetKey(token, out var key) && _entries.TryGetValue(key, out var entry))
            {
                value = entry.Value;
                return true;
            }

            value = default;
            return false;
        }
    }

    public bool TryRemove(TToken token)
    {
        lock (_lock)
        {
            if (!TryGetKey(token, out var key))
            {
                return false;
            }

            _keys.Remove(token);
            return _entries.Remove(key);
        }
    }
}
