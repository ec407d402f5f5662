using System.Collections.Concurrent;

namespace Obvilix.RightClickTools.Common.Extensions
{
    public static class ConcurrentDictionaryExtensions
    {
        /// <summary>
        /// Sets the value of the key, adding it or replacing what it held.
        /// </summary>
        public static TValue AddOrUpdate<TKey, TValue>(this ConcurrentDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            return dictionary.AddOrUpdate(key, value, (k, oldValue) => value);
        }
    }
}
